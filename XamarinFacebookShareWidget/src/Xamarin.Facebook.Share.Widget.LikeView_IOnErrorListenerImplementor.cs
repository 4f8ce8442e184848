/*
 * Bridges the Java OnErrorListener to the managed Error event. Each instance is created as a Java
 * object of its own registered class, and each onError call it receives is forwarded to the
 * Handler delegate together with the stored sender.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.Share.Widget {
	public partial class LikeView {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.share.widget']/interface[@name='LikeView.OnErrorListener']"
		[Register ("mono/com/facebook/share/widget/LikeView_OnErrorListenerImplementor")]
		internal sealed class IOnErrorListenerImplementor : global::Java.Lang.Object, global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener {
			object sender;

			public  IOnErrorListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/facebook/share/widget/LikeView_OnErrorListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<LikeView.ErrorEventArgs>? Handler;
			public void OnError (global::Xamarin.Facebook.FacebookException error)
			{
				// Copying Handler into a local first means a handler removed by another thread
				// cannot turn the delegate null between the check and the call.
				global::System.EventHandler<LikeView.ErrorEventArgs>? handler = Handler;
				if (handler != null)
					handler (this.sender, new LikeView.ErrorEventArgs (error));
			}

			internal static bool __IsEmpty (IOnErrorListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}

}
