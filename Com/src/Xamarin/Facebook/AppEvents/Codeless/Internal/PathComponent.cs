/*
 * Exposes a Java PathComponent object and its nested Java enum MatchBitmaskType to C# through JNI.
 * Every property reads or writes a Java instance field. Each field is looked up by a
 * "name.signature" key in the shared static _members table, so every get crosses into Java rather
 * than reading a managed copy. String properties convert between C# and Java strings on each
 * access. MatchBitmaskType exposes the enum's constants, its getValue method, and the static
 * valueOf and values methods. The PathComponent constructor takes an existing Java handle, so a
 * wrapper comes from a Java object rather than creating one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.AppEvents.Codeless.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']"
	[global::Android.Runtime.Register ("com/facebook/appevents/codeless/internal/PathComponent", DoNotGenerateAcw=true)]
	public sealed partial class PathComponent : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']/field[@name='className']"
		[Register ("className")]
		public string ClassName {
			get {
				// The field read returns a local JNI reference. TransferLocalRef lets GetString
				// free that reference after copying the characters, so repeated reads do not build
				// up local references.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("className.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Each write builds a fresh Java string as a local reference. After SetValue the
				// Java field keeps the string reachable on its own, so the local reference is
				// deleted in finally whether or not SetValue throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("className.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']/field[@name='description']"
		[Register ("description")]
		public string Description {
			get {
				// The key "description.Ljava/lang/String;" pairs the Java field name with its JNI
				// type signature. If the Java field is renamed or retyped, the lookup fails at run
				// time, not at compile time.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("description.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Same ownership rule as the other string setters: the temporary local
					// reference is released here, while the Java object holds the stored string.
					_members.InstanceFields.SetValue ("description.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']/field[@name='hint']"
		[Register ("hint")]
		public string Hint {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("hint.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("hint.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']/field[@name='id']"
		[Register ("id")]
		public int Id {
			get {
				// "id.I" names a Java int field. Each read fetches the current value from the Java
				// object, so a change made through any other reference to the same object is seen
				// here.
				return _members.InstanceFields.GetInt32Value ("id.I", this);
			}
			set {
				// Ints travel by value over JNI, so unlike the string setters there is no
				// reference to create or release.
				_members.InstanceFields.SetValue ("id.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']/field[@name='index']"
		[Register ("index")]
		public int Index {
			get {
				return _members.InstanceFields.GetInt32Value ("index.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("index.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']/field[@name='matchBitmask']"
		[Register ("matchBitmask")]
		public int MatchBitmask {
			get {
				// The mask is stored as a raw int. Nothing in this accessor checks it against the
				// MatchBitmaskType constants or their values.
				return _members.InstanceFields.GetInt32Value ("matchBitmask.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("matchBitmask.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']/field[@name='tag']"
		[Register ("tag")]
		public string Tag {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("tag.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("tag.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent']/field[@name='text']"
		[Register ("text")]
		public string Text {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("text.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("text.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI class handle for the Java PathComponent class, taken from _members. Callers that
		/// need the jclass use this instead of resolving the class again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Members of Java and Android resources are re-created, and thus are safe")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Members of Java and Android resources are re-created, and thus are safe")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the per-type member table, so base Java.Lang.Object code resolves fields and
			// methods against PathComponent rather than its base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and managed
			// type this binding maps to. Both come from _members, so they stay consistent with
			// each other.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, with transfer saying whether the wrapper takes ownership
		/// of the handle. GetObject-style materialization of a PathComponent from a Java reference
		/// goes through this constructor.
		/// </summary>
		internal PathComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// One table per type, shared by all instances. It caches the JNI field and method IDs
		/// keyed by the strings used in the accessors above. Being static readonly, every lookup
		/// resolves against the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/appevents/codeless/internal/PathComponent", typeof (PathComponent));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']"
		[global::Android.Runtime.Register ("com/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType", DoNotGenerateAcw=true)]
		public sealed partial class MatchBitmaskType : global::Java.Lang.Enum {


			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']/field[@name='DESCRIPTION']"
			[Register ("DESCRIPTION")]
			public static global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType Description {
				get {
					// Reads the static enum constant from Java on each access and returns a
					// managed wrapper for it. TransferLocalRef hands the local reference to
					// GetObject, which releases it.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType> (_members.StaticFields.GetObjectValue ("DESCRIPTION.Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']/field[@name='HINT']"
			[Register ("HINT")]
			public static global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType Hint {
				get {
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType> (_members.StaticFields.GetObjectValue ("HINT.Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']/field[@name='ID']"
			[Register ("ID")]
			public static global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType Id {
				get {
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType> (_members.StaticFields.GetObjectValue ("ID.Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']/field[@name='TAG']"
			[Register ("TAG")]
			public static global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType Tag {
				get {
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType> (_members.StaticFields.GetObjectValue ("TAG.Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']/field[@name='TEXT']"
			[Register ("TEXT")]
			public static global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType Text {
				get {
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType> (_members.StaticFields.GetObjectValue ("TEXT.Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// "new" hides the outer class's class_ref, because this nested type maps to a
			/// different Java class, the one with the $MatchBitmaskType suffix.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Members of Java and Android resources are re-created, and thus are safe")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Members of Java and Android resources are re-created, and thus are safe")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal MatchBitmaskType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			/// <summary>
			/// A separate table for the nested enum class. Its keys resolve against
			/// PathComponent$MatchBitmaskType, not PathComponent, so enum members must not be
			/// looked up through the outer table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType", typeof (MatchBitmaskType));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					// getValue takes no arguments, so null is passed. The call dispatches on this
					// Java enum object and returns the integer the Java side defines for this
					// constant.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;", "")]
			public static unsafe global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType ValueOf (string name)
			{
				// A Java enum's valueOf accepts only an exact constant name, for example "HINT"
				// for the Hint property, and throws for any other name. The Java string built here
				// is released in finally after the call.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;", __args);
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='PathComponent$MatchBitmaskType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;", "")]
			public static unsafe global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType[] Values ()
			{
				const string __id = "values.()[Lcom/facebook/appevents/codeless/internal/PathComponent$MatchBitmaskType;";
				try {
					// Java's values() returns a new array of all constants in declaration order on
					// each call. GetArray copies it into a managed MatchBitmaskType array and
					// frees the local array reference.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Xamarin.Facebook.AppEvents.Codeless.Internal.PathComponent.MatchBitmaskType));
				} finally {
				}
			}

		}

	}
}
