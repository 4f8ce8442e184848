/*
 * Binds com.facebook.gamingservices.GamingPayload to a managed type that offers no public
 * constructor, only the one that wraps an existing Java handle. The static string getters and
 * loaders in GamingPayloadTemp.cs all make their calls through the _members table declared here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.GamingServices {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingPayload']"
	[Register ("com/facebook/gamingservices/GamingPayload", DoNotGenerateAcw=true)]
	public partial class GamingPayload : global::Java.Lang.Object {
		/// <summary>
		/// Single member table for the Java class; the JNI name must match the Register attribute,
		/// or the static calls cannot resolve the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/gamingservices/GamingPayload", typeof (GamingPayload));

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

		/// <summary>
		/// Used by the runtime to wrap a GamingPayload instance that Java hands back; nothing in
		/// this document creates one.
		/// </summary>
		protected GamingPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
