/*
 * Exposes to .NET a Java singleton class with two static methods that take an Android Resources
 * object and an integer resource id and return a string. Each call passes the Resources handle
 * (zero for null) and the id as JNI arguments. It then invokes the Java static method through the
 * shared _members metadata and converts the returned Java string into a managed string. The
 * singleton is read from the Java INSTANCE field on every access. There is no public constructor,
 * only the internal one that wraps an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Internal.Logging.Dumpsys {
	/// <summary>
	///  public final class ResourcesUtil
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/ResourcesUtil", DoNotGenerateAcw=true)]
	public sealed class ResourcesUtil : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='ResourcesUtil']/method[@name='getIdString' and count(parameter)=2 and parameter[1][@type='android.content.res.Resources'] and parameter[2][@type='int'] and visibility='public' and @synchronized='false']"
		[global::Android.Runtime.Register ("getIdString", "(Landroid/content/res/Resources;I)Ljava/lang/String;", "")]
		public unsafe static string? GetIdString (global::Android.Content.Res.Resources? r, int resourceId)
		{
			// The try/finally exists so that r stays reachable until the Java call completes,
			// since only its raw handle is passed.
			try {
				global::Java.Interop.JniArgumentValue* __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [2];
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((r == null) ? IntPtr.Zero : ((global::Java.Lang.Object) r).Handle);
				// The resource id is passed by value as a JNI int, unchanged.
				__jniArgs [1] = new global::Java.Interop.JniArgumentValue (resourceId);
				// The result is a JNI local reference to a java.lang.String.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getIdString.(Landroid/content/res/Resources;I)Ljava/lang/String;", __jniArgs);
				// GetString copies the text into a managed string, and TransferLocalRef lets it
				// release the local reference afterwards.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (r);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='ResourcesUtil']/method[@name='getIdStringQuietly' and count(parameter)=2 and parameter[1][@type='android.content.res.Resources'] and parameter[2][@type='int'] and visibility='public' and @synchronized='false']"
		[global::Android.Runtime.Register ("getIdStringQuietly", "(Landroid/content/res/Resources;I)Ljava/lang/String;", "")]
		public unsafe static string? GetIdStringQuietly (global::Android.Content.Res.Resources? r, int resourceId)
		{
			try {
				global::Java.Interop.JniArgumentValue* __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [2];
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((r == null) ? IntPtr.Zero : ((global::Java.Lang.Object) r).Handle);
				__jniArgs [1] = new global::Java.Interop.JniArgumentValue (resourceId);
				// Same marshaling as GetIdString; only the Java method invoked differs, so any
				// difference in how the two behave lies on the Java side.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getIdStringQuietly.(Landroid/content/res/Resources;I)Ljava/lang/String;", __jniArgs);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Resources wrapper alive until the Java call has returned.
				GC.KeepAlive (r);
			}
		}

		/// <summary>
		/// JNI metadata for the Java class; the static methods, the INSTANCE field and the class
		/// handle are all resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/internal/logging/dumpsys/ResourcesUtil", typeof (ResourcesUtil));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='ResourcesUtil']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public unsafe static global::Com.Facebook.Internal.Logging.Dumpsys.ResourcesUtil? Instance {
			get {
				// The field name joined to its JNI type descriptor is the key _members uses to
				// find the static field.
				const string __id = "INSTANCE.Lcom/facebook/internal/logging/dumpsys/ResourcesUtil;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// Every get reads the field anew and wraps the returned local reference, handing
				// its ownership over through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Internal.Logging.Dumpsys.ResourcesUtil> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle of ResourcesUtil, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the base Java.Lang.Object resolve members against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// With ThresholdType, identifies the Java class and managed type of this binding; both
			// come from the same _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only way to get a managed instance: it wraps an existing Java object, as the Instance
		/// getter does.
		/// </summary>
		internal ResourcesUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
