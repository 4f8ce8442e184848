/*
 * Forwards three static calls to the Java UnityReflection class: CaptureViewHierarchy with no
 * arguments, SendEventMapping with one string, and SendMessage with unityObject, unityMethod and
 * message. Each string argument becomes a Java string local reference and is passed in a
 * stack-allocated argument array. These references are deleted in finally once the call returns or
 * throws. The constructor reuses an already attached handle or creates a new Java object through
 * _members.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.AppEvents.Codeless.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='UnityReflection']"
	[global::Android.Runtime.Register ("com/facebook/appevents/codeless/internal/UnityReflection", DoNotGenerateAcw=true)]
	public partial class UnityReflection : global::Java.Lang.Object {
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

		protected UnityReflection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }


		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/appevents/codeless/internal/UnityReflection", typeof (UnityReflection));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='UnityReflection']/constructor[@name='UnityReflection' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UnityReflection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, so an instance created from Java is not
			// duplicated.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='UnityReflection']/method[@name='captureViewHierarchy' and count(parameter)=0]"
		[Register ("captureViewHierarchy", "()V", "")]
		public static unsafe void CaptureViewHierarchy ()
		{
			const string __id = "captureViewHierarchy.()V";
			try {
				// There are no arguments, so null stands in for the argument array.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='UnityReflection']/method[@name='sendEventMapping' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendEventMapping", "(Ljava/lang/String;)V", "")]
		public static unsafe void SendEventMapping (string eventMapping)
		{
			IntPtr native_eventMapping = JNIEnv.NewString (eventMapping);
			try {
				// stackalloc keeps the one-element argument array on the stack. It is valid only
				// inside this method, which is enough because the Java call completes before the
				// method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventMapping);
				const string __id = "sendEventMapping.(Ljava/lang/String;)V";
				try {
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_eventMapping);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='UnityReflection']/method[@name='sendMessage' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendMessage", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SendMessage (string unityObject, string unityMethod, string message)
		{
			IntPtr native_unityObject = JNIEnv.NewString (unityObject);
			IntPtr native_unityMethod = JNIEnv.NewString (unityMethod);
			// All three Java strings exist before the call. Array slots 0, 1 and 2 must follow the
			// (String, String, String) signature order, so swapping entries would hand message to
			// the wrong Java parameter.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_unityObject);
				__args [1] = new JniArgumentValue (native_unityMethod);
				__args [2] = new JniArgumentValue (native_message);
				const string __id = "sendMessage.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
				try {
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				}
			} finally {
				// Each local reference is released separately. JNI local reference capacity is
				// limited, so frequent calls without these deletes could exhaust it.
				JNIEnv.DeleteLocalRef (native_unityObject);
				JNIEnv.DeleteLocalRef (native_unityMethod);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

	}
}
