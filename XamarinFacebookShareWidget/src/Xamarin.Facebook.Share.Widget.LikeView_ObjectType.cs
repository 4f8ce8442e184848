/*
 * Wraps the Java enum LikeView.ObjectType as a sealed managed class derived from Java.Lang.Enum.
 * Its four constants are read from Java static fields on every access. Default also has a setter
 * that writes through to the Java static field. Besides the usual ValueOf and Values, the type
 * exposes an integer code per constant through Value and a Java-side conversion back from that
 * code through FromInt. All lookups and conversions are carried out by the Java enum, so the
 * mapping between integers and constants lives entirely in Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.Share.Widget {
	public partial class LikeView {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.ObjectType']"
		[global::Android.Runtime.RegisterAttribute ("com/facebook/share/widget/LikeView$ObjectType", DoNotGenerateAcw=true)]
		[System.Obsolete ("This class is obsoleted in this android platform")]
		public sealed class ObjectType : global::Java.Lang.Enum {
			/// <summary>
			/// Shared lookup for this enum's JNI class and for its static fields, static methods
			/// and the getValue instance method.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/share/widget/LikeView$ObjectType", typeof (ObjectType));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.ObjectType']/field[@name='DEFAULT']"
			[Register ("DEFAULT")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType? Default {
				get {
					const string __id = "DEFAULT.Lcom/facebook/share/widget/LikeView$ObjectType;";
					// Reads the DEFAULT static field on every access, so any value written through
					// the setter is visible on the next read.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Takes ownership of the field's local reference and returns the registered
					// managed peer, or a new wrapper.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "DEFAULT.Lcom/facebook/share/widget/LikeView$ObjectType;";
					// ToLocalJniHandle creates a new local reference for value, and a null value
					// gives a null reference.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						// Wraps the raw handle in a JniObjectReference and stores it into the Java
						// static field.
						_members.StaticFields.SetValue (__id, new JniObjectReference(native_value));
					} finally {
						// The local reference is freed whether or not the store succeeded. The
						// Java field keeps its own reference to the object.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.ObjectType']/field[@name='OPEN_GRAPH']"
			[Register ("OPEN_GRAPH")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType? OpenGraph {
				get {
					const string __id = "OPEN_GRAPH.Lcom/facebook/share/widget/LikeView$ObjectType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same read-and-wrap sequence as Default, for OPEN_GRAPH.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.ObjectType']/field[@name='PAGE']"
			[Register ("PAGE")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType? Page {
				get {
					const string __id = "PAGE.Lcom/facebook/share/widget/LikeView$ObjectType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same sequence, for PAGE.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.ObjectType']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType? Unknown {
				get {
					const string __id = "UNKNOWN.Lcom/facebook/share/widget/LikeView$ObjectType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// Same sequence, for UNKNOWN.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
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
				// Makes inherited lookups, including getValue below, resolve against ObjectType.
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
				// Every instance of this sealed type matches ThresholdType.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap an existing Java constant. Managed code cannot create
			/// one.
			/// </summary>
			internal ObjectType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The integer code is read from Java on every access and not cached in managed code.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.ObjectType']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					try {
						// InvokeAbstractInt32Method always dispatches virtually to getValue on the
						// Java constant. No nonvirtual path is chosen here.
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.ObjectType']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromInt", "(I)Lcom/facebook/share/widget/LikeView$ObjectType;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType? FromInt (int enumValue)
			{
				// Converts an integer code into a constant on the Java side. Which constant, if
				// any, an unmatched code yields is decided entirely by Java's fromInt.
				const string __id = "fromInt.(I)Lcom/facebook/share/widget/LikeView$ObjectType;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enumValue);
				// A static call, so no instance is needed. The returned local reference is wrapped
				// and owned by GetObject.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView.ObjectType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/share/widget/LikeView$ObjectType;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/facebook/share/widget/LikeView$ObjectType;";

				// The name is copied into a temporary Java string and must match a declared
				// constant exactly. Otherwise Java's valueOf throws IllegalArgumentException.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((IntPtr) native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Java string whether valueOf returned or threw.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/facebook/share/widget/LikeView$ObjectType;", "")]
			public static unsafe global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType?[]? Values ()
			{
				const string __id = "values.()[Lcom/facebook/share/widget/LikeView$ObjectType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies Java's freshly built values() array, in declaration order, into managed
				// wrappers and releases the Java array reference.
				return (global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType));
			}

		}
	}
}
