/*
 * Declares the managed form of the Java callback interface LikeView.OnErrorListener, together with
 * the invoker that lets managed code call a Java object implementing it. When such a Java object
 * reaches managed code without a managed peer, the runtime wraps it in IOnErrorListenerInvoker.
 * The invoker checks the object's class, holds a global reference to that object's runtime class
 * and calls onError through JNI. The opposite direction, Java calling a managed implementation,
 * uses the cached delegate and the n_OnError callback named in the interface method's Register
 * attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.Share.Widget {
	public partial class LikeView {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.share.widget']/interface[@name='LikeView.OnErrorListener']"
		[Register ("com/facebook/share/widget/LikeView$OnErrorListener", "", "Xamarin.Facebook.Share.Widget.LikeView/IOnErrorListenerInvoker")]
		public interface IOnErrorListener : IJavaObject, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/interface[@name='LikeView.OnErrorListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.facebook.FacebookException']]"
			[Register ("onError", "(Lcom/facebook/FacebookException;)V", "GetOnError_Lcom_facebook_FacebookException_Handler:Xamarin.Facebook.Share.Widget.LikeView/IOnErrorListenerInvoker, facebook-common")]
			void OnError (global::Xamarin.Facebook.FacebookException error);

		}

		/// <summary>
		/// Bound to the Java interface name with no Java wrapper class of its own. It only wraps
		/// Java objects that already exist.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/facebook/share/widget/LikeView$OnErrorListener", DoNotGenerateAcw=true)]
		internal class IOnErrorListenerInvoker : global::Java.Lang.Object, IOnErrorListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/share/widget/LikeView$OnErrorListener", typeof (IOnErrorListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's own runtime class, not the interface class.
			/// This invoker owns it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			public static new IOnErrorListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnErrorListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle. An object that does not implement
			/// the interface is rejected with an InvalidCastException naming its actual class,
			/// instead of being wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.facebook.share.widget.LikeView.OnErrorListener'.");
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference before base.Dispose and sets the field to
				// zero, so a second Dispose skips the deletion.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnErrorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which would become invalid when the
				// current JNI frame ends. It is promoted to a global reference for the invoker's
				// lifetime, and the local reference is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onError_Lcom_facebook_FacebookException_;
#pragma warning disable 0169
			static Delegate GetOnError_Lcom_facebook_FacebookException_Handler ()
			{
				if (cb_onError_Lcom_facebook_FacebookException_ == null)
					cb_onError_Lcom_facebook_FacebookException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_facebook_FacebookException_);
				return cb_onError_Lcom_facebook_FacebookException_;
			}

			static void n_OnError_Lcom_facebook_FacebookException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
			{
				// Reached when Java calls onError on an object with a managed implementation. Both
				// handles are borrowed from the caller.
				global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener? __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Xamarin.Facebook.FacebookException? error = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.FacebookException> (native_error, JniHandleOwnership.DoNotTransfer)!;
				__this.OnError (error);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is cached per instance because it is looked up on this instance's own
			/// class_ref rather than on a shared class.
			/// </summary>
			IntPtr id_onError_Lcom_facebook_FacebookException_;
			public unsafe void OnError (global::Xamarin.Facebook.FacebookException error)
			{
				if (id_onError_Lcom_facebook_FacebookException_ == IntPtr.Zero)
					id_onError_Lcom_facebook_FacebookException_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/facebook/FacebookException;)V");
				JValue* __args = stackalloc JValue [1];
				// The exception is passed as the single object argument, and CallVoidMethod
				// dispatches virtually to the Java object's implementation.
				__args [0] = new JValue (error);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_facebook_FacebookException_, __args);
			}

		}
	}
}
