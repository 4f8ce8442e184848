/*
 * Exposes to .NET a Java helper whose instances offer dump, taking a PrintWriter, and handle,
 * taking an Android WebView, plus a Kotlin companion that has only constructors. With its
 * placeholders filled, the constant script tags every body element with a data-rect of
 * left,top,width,height. For example, an offset of 10 with rect.left 5 at density 2 gives left =
 * round(10 + 5 * 2) = 20. It marks hidden, disabled or focused elements with a data-flag of H, D
 * or F. It then strips script, link and class attributes from a clone and returns the body HTML,
 * or 'Failed: ' with the error.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Internal.Logging.Dumpsys {
	/// <summary>
	///  public final class WebViewDumpHelper(
	/// )
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/WebViewDumpHelper", DoNotGenerateAcw=true)]
	public sealed class WebViewDumpHelper : global::Java.Lang.Object {
		/// <summary>
		///  getWebviewHtmlJsScript(leftOf, topOf, density) with %d and %f replaced with actual parameters.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='WebViewDumpHelper']/field[@name='GET_WEBVIEW_HTML_JS_SCRIPT']"
		[global::Android.Runtime.Register ("GET_WEBVIEW_HTML_JS_SCRIPT")]
		public const string GetWebviewHtmlJsScript = "(function() {  try {    const leftOf = %d;    const topOf = %d;    const density = %f;    const elements = Array.from(document.querySelectorAll('body, body *'));    for (const el of elements) {      const rect = el.getBoundingClientRect();      const left = Math.round(leftOf + rect.left * density);      const top = Math.round(topOf + rect.top * density);      const width = Math.round(rect.width * density);      const height = Math.round(rect.height * density);      el.setAttribute('data-rect', `${left},${top},${width},${height}`);      const style = window.getComputedStyle(el);      const hidden = style.display === 'none' || style.visibility !== 'visible' || el.getAttribute('hidden') === 'true';      const disabled = el.disabled || el.getAttribute('aria-disabled') === 'true';      const focused = el === document.activeElement;      if (hidden || disabled || focused) {        el.setAttribute('data-flag', `${hidden ? 'H' : ''}${disabled ? 'D' : ''}${focused ? 'F' : ''}`);      } else {        el.removeAttribute('data-flag');      }    }    document.activeElement.setAttribute('focused', 'true');    const doc = document.cloneNode(true);    for (const el of Array.from(doc.querySelectorAll('script, link'))) {      el.remove();    }    for (const el of Array.from(doc.querySelectorAll('*'))) {      el.removeAttribute('class');    }    return doc.getElementsByTagName('body')[0].outerHTML.trim();  } catch (e) {    return 'Failed: ' + e;  }})();";

		/// <summary>
		/// Raw JNI class handle of WebViewDumpHelper, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the base Java.Lang.Object resolve fields and methods against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// With ThresholdType, names the Java class and managed type this binding stands for;
			// both come from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java helper object; transfer decides whether this wrapper owns the
		/// passed reference.
		/// </summary>
		internal WebViewDumpHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='WebViewDumpHelper']/constructor[@name='WebViewDumpHelper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WebViewDumpHelper () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The cast makes this read the base-class Handle property, which the Handle method
			// declared in this class would otherwise hide; a non-zero handle means a Java object
			// is already attached.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Allocates the Java object for the no-argument constructor signature using this
			// object's runtime type.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle must be set before FinishCreateInstance runs the Java constructor on this
			// object; TransferLocalRef gives the local reference to the wrapper.
			SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Shared JNI metadata for this Java class, used by the constructor, both instance methods
		/// and the class handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/internal/logging/dumpsys/WebViewDumpHelper", typeof (WebViewDumpHelper));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='WebViewDumpHelper']/method[@name='dump' and count(parameter)=1 and parameter[1][@type='java.io.PrintWriter']]"
		[global::Android.Runtime.Register ("dump", "(Ljava/io/PrintWriter;)V", "")]
		public unsafe void Dump (global::Java.IO.PrintWriter? writer)
		{
			try {
				global::Java.Interop.JniArgumentValue* __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null writer is passed as a zero handle, which Java receives as null.
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				// Invoked without virtual dispatch, so the Java dump of exactly this class runs on
				// this instance; the V return type means there is no result.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("dump.(Ljava/io/PrintWriter;)V", this, __jniArgs);
			} finally {
				// Keeps the writer alive until the Java call returns, since only its handle was
				// passed.
				GC.KeepAlive (writer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='WebViewDumpHelper']/method[@name='handle' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
		[global::Android.Runtime.Register ("handle", "(Landroid/webkit/WebView;)V", "")]
		public unsafe void Handle (global::Android.Webkit.WebView? view)
		{
			try {
				global::Java.Interop.JniArgumentValue* __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null WebView is passed as a zero handle.
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// Calls the Java handle method, not the base-class Handle property, on this
				// instance without virtual dispatch.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("handle.(Landroid/webkit/WebView;)V", this, __jniArgs);
			} finally {
				// The WebView's raw handle was passed, so the wrapper is kept reachable until the
				// call ends.
				GC.KeepAlive (view);
			}
		}

		/// <summary>
		///  public static final class Companion(
		/// )
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='WebViewDumpHelper']/class[@name='WebViewDumpHelper.Companion']"
		[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/WebViewDumpHelper$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle of the companion, from its own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Lets the base class resolve members against the companion's Java class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Java class handle paired with ThresholdType, both taken from the companion's
				// metadata.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java companion object; transfer decides who owns the passed
			/// reference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='WebViewDumpHelper']/class[@name='WebViewDumpHelper.Companion']/constructor[@name='WebViewDumpHelper.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// An attached Java object is kept as it is, and no new one is created.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker goes to Java as a zero handle; the marker parameter selects
					// this constructor's JNI signature.
					__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __jniArgs);
					// The wrapper takes the new local reference before the Java constructor runs
					// on it in the next step.
					SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __jniArgs);
				} finally {
					// Keeps the marker wrapper alive until the Java constructor has finished with
					// its handle.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Companion metadata; the $ in the class name is JNI's form for a nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/internal/logging/dumpsys/WebViewDumpHelper$Companion", typeof (Companion));
		}
	}
}
