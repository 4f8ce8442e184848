/*
 * Gives C# access to the Java SensitiveUserDataUtils class, whose static isSensitiveUserData check
 * takes an Android View and returns a bool computed in Java. Calls go through the static _members
 * table, which resolves the Java class and caches method IDs. The public constructor creates a
 * matching Java object only when no handle is already attached.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.AppEvents.Codeless.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='SensitiveUserDataUtils']"
	[global::Android.Runtime.Register ("com/facebook/appevents/codeless/internal/SensitiveUserDataUtils", DoNotGenerateAcw=true)]
	public partial class SensitiveUserDataUtils : global::Java.Lang.Object {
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

		protected SensitiveUserDataUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }


		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/appevents/codeless/internal/SensitiveUserDataUtils", typeof (SensitiveUserDataUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='SensitiveUserDataUtils']/constructor[@name='SensitiveUserDataUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SensitiveUserDataUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and the runtime is attaching this wrapper. Creating a second object would
			// leave the first one orphaned.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type lets a managed subclass get its own Java counterpart.
			// SetHandle must run before FinishCreateInstance, because that step invokes the Java
			// ()V constructor on the object this wrapper now owns.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.appevents.codeless.internal']/class[@name='SensitiveUserDataUtils']/method[@name='isSensitiveUserData' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("isSensitiveUserData", "(Landroid/view/View;)Z", "")]
		public static unsafe bool IsSensitiveUserData (global::Android.Views.View? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent to Java as a null reference. The result for null is whatever
				// the Java method returns.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "isSensitiveUserData.(Landroid/view/View;)Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				// Keeps the view wrapper alive until the Java call returns, so garbage collection
				// cannot release its handle mid-call.
				GC.KeepAlive (p0);
			}
		}

	}
}
