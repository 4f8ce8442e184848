/*
 * Binds com.facebook.gamingservices.GamingServices as a managed type with only peer plumbing and
 * two constructors. One constructor wraps an existing Java instance. The other creates a new Java
 * object through its no-argument constructor. No other methods are declared, so the type serves
 * only to hold or create references to the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.GamingServices {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingServices']"
	[Register ("com/facebook/gamingservices/GamingServices", DoNotGenerateAcw=true)]
	public partial class GamingServices : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java class; the creating constructor resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/gamingservices/GamingServices", typeof (GamingServices));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected GamingServices (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingServices']/constructor[@name='GamingServices' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GamingServices () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already attached this peer, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Null is passed as the argument array because the constructor takes no arguments;
			// GetType() lets a managed subclass create its own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction only after SetHandle has registered the peer, the same
			// two-step order used by GamingImageUploader.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
