/*
 * Wraps the Java enum LikeView.HorizontalAlignment as a sealed managed class derived from
 * Java.Lang.Enum. The Center, Left and Right properties read their Java static fields on every
 * access and wrap the result, so nothing is cached in managed fields. ValueOf and Values forward
 * to the Java enum's static methods. That leaves lookup by name, ordering and identity to Java,
 * and the internal constructor is reserved for the runtime wrapping existing constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.Share.Widget {
	public partial class LikeView {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.HorizontalAlignment']"
		[global::Android.Runtime.RegisterAttribute ("com/facebook/share/widget/LikeView$HorizontalAlignment", DoNotGenerateAcw=true)]
		[System.Obsolete ("This class is obsoleted in this android platform")]
		public sealed class HorizontalAlignment : global::Java.Lang.Enum {
			/// <summary>
			/// Shared lookup object for this enum's JNI class and for the static fields and methods
			/// read below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/share/widget/LikeView$HorizontalAlignment", typeof (HorizontalAlignment));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.HorizontalAlignment']/field[@name='CENTER']"
			[Register ("CENTER")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment? Center {
				get {
					const string __id = "CENTER.Lcom/facebook/share/widget/LikeView$HorizontalAlignment;";
					// Fetches the Java static field fresh on each access. The result is a local
					// reference.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject takes ownership of that reference and returns the managed peer
					// registered for the constant, or a new wrapper if none exists.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.HorizontalAlignment']/field[@name='LEFT']"
			[Register ("LEFT")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment? Left {
				get {
					const string __id = "LEFT.Lcom/facebook/share/widget/LikeView$HorizontalAlignment;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same fetch-and-wrap sequence as Center, for LEFT.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.HorizontalAlignment']/field[@name='RIGHT']"
			[Register ("RIGHT")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment? Right {
				get {
					const string __id = "RIGHT.Lcom/facebook/share/widget/LikeView$HorizontalAlignment;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same fetch-and-wrap sequence, for RIGHT.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI class handle of this nested enum, hiding the one inherited from Java.Lang.Enum.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Makes inherited member lookups resolve against HorizontalAlignment.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Every instance of this sealed type matches ThresholdType, so instance calls
				// dispatch virtually.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java constant for the runtime. It is not a way to create new
			/// values.
			/// </summary>
			internal HorizontalAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.HorizontalAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/share/widget/LikeView$HorizontalAlignment;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/facebook/share/widget/LikeView$HorizontalAlignment;";

				// The name is copied into a temporary Java string. It must spell a constant
				// exactly as Java declares it, or Java's valueOf throws IllegalArgumentException.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((IntPtr) native_name);
					// A static call on the enum class, returning a local reference to the constant
					// that was found.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string whether the lookup succeeded or threw.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/facebook/share/widget/LikeView$HorizontalAlignment;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment?[]? Values ()
			{
				const string __id = "values.()[Lcom/facebook/share/widget/LikeView$HorizontalAlignment;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Java's values() hands back a new array in declaration order. GetArray converts
				// it into managed wrappers and disposes of the Java array reference, since
				// ownership is transferred.
				return (global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment));
			}

		}
	}
}
