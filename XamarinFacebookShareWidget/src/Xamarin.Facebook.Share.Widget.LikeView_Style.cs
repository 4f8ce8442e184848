/*
 * Wraps the Java enum LikeView.Style as a sealed managed class derived from Java.Lang.Enum.
 * BoxCount, Button and Standard each read their Java static field on every access and wrap it, so
 * none of them is cached in managed code. ValueOf and Values forward to the enum's static Java
 * methods, which keeps name lookup and ordering in Java. Only the runtime creates instances,
 * through the internal constructor, when it wraps existing constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.Share.Widget {
	public partial class LikeView {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.Style']"
		[global::Android.Runtime.RegisterAttribute ("com/facebook/share/widget/LikeView$Style", DoNotGenerateAcw=true)]
		[System.Obsolete ("This class is obsoleted in this android platform")]
		public sealed class Style : global::Java.Lang.Enum {
			/// <summary>
			/// Per-class lookup object used by every field read and static call in this enum.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/share/widget/LikeView$Style", typeof (Style));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.Style']/field[@name='BOX_COUNT']"
			[Register ("BOX_COUNT")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.Style? BoxCount {
				get {
					const string __id = "BOX_COUNT.Lcom/facebook/share/widget/LikeView$Style;";
					// Fetches BOX_COUNT from Java on each access. The result is a local reference.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject takes ownership of that reference and returns the constant's
					// registered managed peer, or a new wrapper.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.Style> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.Style']/field[@name='BUTTON']"
			[Register ("BUTTON")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.Style? Button {
				get {
					const string __id = "BUTTON.Lcom/facebook/share/widget/LikeView$Style;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same fetch-and-wrap sequence, for BUTTON.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.Style> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.Style']/field[@name='STANDARD']"
			[Register ("STANDARD")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.Style? Standard {
				get {
					const string __id = "STANDARD.Lcom/facebook/share/widget/LikeView$Style;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same fetch-and-wrap sequence, for STANDARD.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.Style> (__v.Handle, JniHandleOwnership.TransferLocalRef);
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
				// Makes inherited lookups resolve against Style's members.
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
				// Because the class is sealed, every instance matches this type and instance calls
				// dispatch virtually.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime-only constructor that wraps an existing Java constant.
			/// </summary>
			internal Style (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.Style']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/share/widget/LikeView$Style;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.Style? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/facebook/share/widget/LikeView$Style;";

				// The name is copied into a temporary Java string. Unless it names a declared
				// constant exactly, Java's valueOf throws IllegalArgumentException.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((IntPtr) native_name);
					// A static call that returns a local reference to the constant it found.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.Style> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/facebook/share/widget/LikeView$Style;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.Style?[]? Values ()
			{
				const string __id = "values.()[Lcom/facebook/share/widget/LikeView$Style;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts Java's new values() array, in declaration order, into a managed array
				// of wrappers, with ownership of the Java array reference transferred to GetArray.
				return (global::Xamarin.Facebook.Share.Widget.LikeView.Style?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Xamarin.Facebook.Share.Widget.LikeView.Style));
			}

		}
	}
}
