/*
 * Wraps the Java enum LikeView.AuxiliaryViewPosition as a sealed managed class derived from
 * Java.Lang.Enum. Its three constants are read from Java static fields on every access rather than
 * stored in managed fields. ValueOf and Values call the Java enum's own static methods, so
 * identity, naming and order all come from the Java side. Instances arise only when the runtime
 * wraps existing Java constants through the internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.Share.Widget {
	public partial class LikeView {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.AuxiliaryViewPosition']"
		[global::Android.Runtime.RegisterAttribute ("com/facebook/share/widget/LikeView$AuxiliaryViewPosition", DoNotGenerateAcw=true)]
		[System.Obsolete ("This class is obsoleted in this android platform")]
		public sealed class AuxiliaryViewPosition : global::Java.Lang.Enum {
			/// <summary>
			/// Per-class lookup for the JNI class and the static fields and methods below, keyed by
			/// "name.signature" strings.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/share/widget/LikeView$AuxiliaryViewPosition", typeof (AuxiliaryViewPosition));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.AuxiliaryViewPosition']/field[@name='BOTTOM']"
			[Register ("BOTTOM")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition? Bottom {
				get {
					const string __id = "BOTTOM.Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;";
					// Each read fetches the Java static field again. Nothing is cached in managed
					// code.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef gives the field's local reference to GetObject, which
					// returns the managed peer already registered for that constant or otherwise
					// wraps it.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.AuxiliaryViewPosition']/field[@name='INLINE']"
			[Register ("INLINE")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition? Inline {
				get {
					const string __id = "INLINE.Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same read-and-wrap sequence as Bottom, for the INLINE constant.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.AuxiliaryViewPosition']/field[@name='TOP']"
			[Register ("TOP")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition? Top {
				get {
					const string __id = "TOP.Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same read-and-wrap sequence, for the TOP constant.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle of the nested Java enum. `new` hides the class_ref inherited from
			/// Java.Lang.Enum.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points inherited lookups at this enum's members rather than at Java.Lang.Enum's.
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
				// The class is sealed, so every instance matches this type and calls always
				// dispatch virtually.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime calls this, to wrap an existing Java constant. Managed code cannot
			/// create new constants.
			/// </summary>
			internal AuxiliaryViewPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.AuxiliaryViewPosition']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;";

				// name has to match a Java constant name exactly. For any other name, Java's
				// Enum.valueOf throws IllegalArgumentException, which reaches the caller as a
				// managed exception.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((IntPtr) native_name);
					// A static call, so no instance or dispatch decision is involved. The result
					// is a local reference to the matching constant.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Java string even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition?[]? Values ()
			{
				const string __id = "values.()[Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Java's values() returns a fresh array in declaration order. GetArray copies it
				// into a managed array of wrappers and takes ownership of the Java array reference
				// through TransferLocalRef.
				return (global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition));
			}

		}
	}
}
