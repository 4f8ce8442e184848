/*
 * Exposes a Java logger object to .NET code and lets Java reach .NET overrides of its methods.
 * Calls from .NET go out through the shared _members table: each public virtual method looks up a
 * Java method by a "name.signature" key, converts its arguments to JNI values, invokes it, and
 * releases any temporary references in a finally block. Calls from Java come back through a static
 * n_ callback for each method. The delegate for that callback is created once by a Get...Handler
 * method, which the Register attribute names, and cached in a static field. Instances come from
 * GetInstance or from the runtime wrapping an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.GamingServices.CloudGaming.Internal {
	/// <summary>
	/// Binds this type to the Java class path in the attribute; DoNotGenerateAcw means no Java-side
	/// wrapper class is produced for SDKLogger itself, so the existing Java class is used as is.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/gamingservices/cloudgaming/internal/SDKLogger", DoNotGenerateAcw=true)]
	public class SDKLogger : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle for the bound Java class, taken from the shared _members
		/// table, so it depends on _members having been initialized.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510", Justification = "Using ThrowHelper requires a reference to a higher-level assembly.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513", Justification = "ObjectDisposedException(string, Exception) missing on Xamarin.Android")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510", Justification = "Using ThrowHelper requires a reference to a higher-level assembly.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513", Justification = "ObjectDisposedException(string, Exception) missing on Xamarin.Android")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510", Justification = "Using ThrowHelper requires a reference to a higher-level assembly.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513", Justification = "ObjectDisposedException(string, Exception) missing on Xamarin.Android")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the reference in javaReference or leaves it with the caller.
		/// </summary>
		protected SDKLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-.NET callback; it stays null until the handler method
		/// first runs, and later calls reuse the same instance.
		/// </summary>
		static Delegate? cb_logLoginSuccess;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on LogLoginSuccess, so the runtime calls it when a
		/// managed subclass override has to be hooked to the Java method; it builds the delegate on
		/// first use only.
		/// </summary>
		static Delegate GetLogLoginSuccessHandler ()
		{
			if (cb_logLoginSuccess == null)
				cb_logLoginSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LogLoginSuccess);
			return cb_logLoginSuccess;
		}

		/// <summary>
		/// Entry point when Java calls logLoginSuccess on an object that has a managed peer; it
		/// finds the peer for native__this and dispatches virtually, so a subclass override runs.
		/// </summary>
		static void n_LogLoginSuccess (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI reference belongs to the calling Java frame; the
			// null-forgiving operator assumes Java never calls this without a live receiver.
			global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LogLoginSuccess ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("logLoginSuccess", "()V", "GetLogLoginSuccessHandler")]
		public virtual unsafe void LogLoginSuccess ()
		{
			// Key made of the Java method name and its JNI signature; "()V" means no arguments and
			// a void return, and it must match the Java declaration exactly or the lookup fails.
			const string __id = "logLoginSuccess.()V";
			// Passes null for the argument array because the Java method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_logPreparingRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetLogPreparingRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_logPreparingRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ == null)
				cb_logPreparingRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LogPreparingRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_logPreparingRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Unpacks three JNI arguments into managed values before calling the virtual method; a
		/// null Java string or object arrives as a null managed value.
		/// </summary>
		static void n_LogPreparingRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_functionType, IntPtr native_requestID, IntPtr native_payloads)
		{
			global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? functionType = Android.Runtime.JNIEnv.GetString (native_functionType, JniHandleOwnership.DoNotTransfer);
			string? requestID = Android.Runtime.JNIEnv.GetString (native_requestID, JniHandleOwnership.DoNotTransfer);
			// Looks up or creates the managed wrapper for the Java JSON object; DoNotTransfer
			// leaves the caller's reference untouched.
			global::Org.Json.JSONObject? payloads = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_payloads, JniHandleOwnership.DoNotTransfer);
			__this.LogPreparingRequest (functionType, requestID, payloads);
		}
#pragma warning restore 0169

		/// <summary>
		/// The third attribute argument names the handler above, which is how a managed override of
		/// LogPreparingRequest gets connected to Java.
		/// </summary>
		[global::Android.Runtime.Register ("logPreparingRequest", "(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V", "GetLogPreparingRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void LogPreparingRequest (string? functionType, string? requestID, global::Org.Json.JSONObject? payloads)
		{
			const string __id = "logPreparingRequest.(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V";
			// Each NewString creates a JNI local reference that must be freed, which is why the
			// call below sits in try/finally.
			IntPtr native_functionType = Android.Runtime.JNIEnv.NewString (functionType);
			IntPtr native_requestID = Android.Runtime.JNIEnv.NewString (requestID);
			try {
				// Argument slots on the stack, one per Java parameter, in the same order as the
				// signature: functionType, requestID, payloads.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_functionType);
				__args [1] = new JniArgumentValue (native_requestID);
				// A null payloads is sent as a zero handle, which Java receives as null; otherwise
				// the existing Java object behind the wrapper is passed.
				__args [2] = new JniArgumentValue ((payloads == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payloads).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees both string local references even if the Java call throws; leaving them
				// would use up local reference slots when this runs in a long loop without
				// returning to Java.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_functionType);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_requestID);
				// Keeps the payloads wrapper reachable until the Java call has returned, so the
				// handle read above cannot be released mid-call by garbage collection.
				GC.KeepAlive (payloads);
			}
		}

		/// <summary>
		/// Same lazy delegate cache as the others, for the callback taking a request error object
		/// and a request ID.
		/// </summary>
		static Delegate? cb_logSendingErrorResponse_Lcom_facebook_FacebookRequestError_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLogSendingErrorResponse_Lcom_facebook_FacebookRequestError_Ljava_lang_String_Handler ()
		{
			if (cb_logSendingErrorResponse_Lcom_facebook_FacebookRequestError_Ljava_lang_String_ == null)
				cb_logSendingErrorResponse_Lcom_facebook_FacebookRequestError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LogSendingErrorResponse_Lcom_facebook_FacebookRequestError_Ljava_lang_String_);
			return cb_logSendingErrorResponse_Lcom_facebook_FacebookRequestError_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the error handle to its managed wrapper and the ID to a string, then dispatches
		/// to the virtual method.
		/// </summary>
		static void n_LogSendingErrorResponse_Lcom_facebook_FacebookRequestError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error, IntPtr native_requestID)
		{
			global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Xamarin.Facebook.FacebookRequestError? error = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.FacebookRequestError> (native_error, JniHandleOwnership.DoNotTransfer);
			string? requestID = Android.Runtime.JNIEnv.GetString (native_requestID, JniHandleOwnership.DoNotTransfer);
			__this.LogSendingErrorResponse (error, requestID);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature declares a FacebookRequestError followed by a String; argument order below
		/// must follow it.
		/// </summary>
		[global::Android.Runtime.Register ("logSendingErrorResponse", "(Lcom/facebook/FacebookRequestError;Ljava/lang/String;)V", "GetLogSendingErrorResponse_Lcom_facebook_FacebookRequestError_Ljava_lang_String_Handler")]
		public virtual unsafe void LogSendingErrorResponse (global::Xamarin.Facebook.FacebookRequestError? error, string? requestID)
		{
			const string __id = "logSendingErrorResponse.(Lcom/facebook/FacebookRequestError;Ljava/lang/String;)V";
			// Only the string needs a fresh local reference; the error object already has a handle
			// owned by its wrapper, so it is not deleted in the finally block.
			IntPtr native_requestID = Android.Runtime.JNIEnv.NewString (requestID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null error becomes a zero handle, passed to Java as null.
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				__args [1] = new JniArgumentValue (native_requestID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_requestID);
				// Keeps the error wrapper alive through the Java call for the same reason as
				// payloads above.
				GC.KeepAlive (error);
			}
		}

		static Delegate? cb_logSendingSuccessResponse_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLogSendingSuccessResponse_Ljava_lang_String_Handler ()
		{
			if (cb_logSendingSuccessResponse_Ljava_lang_String_ == null)
				cb_logSendingSuccessResponse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LogSendingSuccessResponse_Ljava_lang_String_);
			return cb_logSendingSuccessResponse_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for the one-string success method; a null Java string arrives as a null
		/// requestID.
		/// </summary>
		static void n_LogSendingSuccessResponse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestID)
		{
			global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? requestID = Android.Runtime.JNIEnv.GetString (native_requestID, JniHandleOwnership.DoNotTransfer);
			__this.LogSendingSuccessResponse (requestID);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wrapper around the Java method taking just a request ID.
		/// </summary>
		[global::Android.Runtime.Register ("logSendingSuccessResponse", "(Ljava/lang/String;)V", "GetLogSendingSuccessResponse_Ljava_lang_String_Handler")]
		public virtual unsafe void LogSendingSuccessResponse (string? requestID)
		{
			const string __id = "logSendingSuccessResponse.(Ljava/lang/String;)V";
			// For a null requestID, the later DeleteLocalRef has to cope with whatever handle
			// NewString returns here.
			IntPtr native_requestID = Android.Runtime.JNIEnv.NewString (requestID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requestID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_requestID);
			}
		}

		static Delegate? cb_logSentRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetLogSentRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_logSentRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ == null)
				cb_logSentRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LogSentRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_logSentRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Mirrors the preparing-request callback, with the same three-argument unpacking.
		/// </summary>
		static void n_LogSentRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_functionType, IntPtr native_requestID, IntPtr native_payloads)
		{
			global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? functionType = Android.Runtime.JNIEnv.GetString (native_functionType, JniHandleOwnership.DoNotTransfer);
			string? requestID = Android.Runtime.JNIEnv.GetString (native_requestID, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? payloads = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_payloads, JniHandleOwnership.DoNotTransfer);
			__this.LogSentRequest (functionType, requestID, payloads);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same argument layout and cleanup as LogPreparingRequest, bound to a different Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("logSentRequest", "(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V", "GetLogSentRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void LogSentRequest (string? functionType, string? requestID, global::Org.Json.JSONObject? payloads)
		{
			const string __id = "logSentRequest.(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V";
			IntPtr native_functionType = Android.Runtime.JNIEnv.NewString (functionType);
			IntPtr native_requestID = Android.Runtime.JNIEnv.NewString (requestID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_functionType);
				__args [1] = new JniArgumentValue (native_requestID);
				// Null payloads maps to a zero handle here as well.
				__args [2] = new JniArgumentValue ((payloads == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payloads).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_functionType);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_requestID);
				// Keeps payloads alive only until the Java method has returned; Java may still
				// hold its own reference afterwards.
				GC.KeepAlive (payloads);
			}
		}

		static Delegate? cb_setAppID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppID_Ljava_lang_String_Handler ()
		{
			if (cb_setAppID_Ljava_lang_String_ == null)
				cb_setAppID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAppID_Ljava_lang_String_);
			return cb_setAppID_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback that converts the incoming app ID to a managed string and calls SetAppID, so a
		/// managed override sees it.
		/// </summary>
		static void n_SetAppID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appID)
		{
			global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? appID = Android.Runtime.JNIEnv.GetString (native_appID, JniHandleOwnership.DoNotTransfer);
			__this.SetAppID (appID);
		}
#pragma warning restore 0169

		/// <summary>
		/// One-string setter; like the other setters, it keeps no value on the .NET side and only
		/// forwards to Java.
		/// </summary>
		[global::Android.Runtime.Register ("setAppID", "(Ljava/lang/String;)V", "GetSetAppID_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppID (string? appID)
		{
			const string __id = "setAppID.(Ljava/lang/String;)V";
			// Local reference for the app ID, released in the finally block below.
			IntPtr native_appID = Android.Runtime.JNIEnv.NewString (appID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_appID);
			}
		}

		static Delegate? cb_setSessionID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSessionID_Ljava_lang_String_Handler ()
		{
			if (cb_setSessionID_Ljava_lang_String_ == null)
				cb_setSessionID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSessionID_Ljava_lang_String_);
			return cb_setSessionID_Ljava_lang_String_;
		}

		/// <summary>
		/// Same shape as the app ID callback, for the session ID.
		/// </summary>
		static void n_SetSessionID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sessionID)
		{
			global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? sessionID = Android.Runtime.JNIEnv.GetString (native_sessionID, JniHandleOwnership.DoNotTransfer);
			__this.SetSessionID (sessionID);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the session ID to the Java setter.
		/// </summary>
		[global::Android.Runtime.Register ("setSessionID", "(Ljava/lang/String;)V", "GetSetSessionID_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSessionID (string? sessionID)
		{
			const string __id = "setSessionID.(Ljava/lang/String;)V";
			IntPtr native_sessionID = Android.Runtime.JNIEnv.NewString (sessionID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sessionID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_sessionID);
			}
		}

		static Delegate? cb_setUserID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserID_Ljava_lang_String_Handler ()
		{
			if (cb_setUserID_Ljava_lang_String_ == null)
				cb_setUserID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserID_Ljava_lang_String_);
			return cb_setUserID_Ljava_lang_String_;
		}

		/// <summary>
		/// Same shape again, for the user ID.
		/// </summary>
		static void n_SetUserID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userID)
		{
			global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? userID = Android.Runtime.JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
			__this.SetUserID (userID);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the user ID to the Java setter, with the usual local reference cleanup.
		/// </summary>
		[global::Android.Runtime.Register ("setUserID", "(Ljava/lang/String;)V", "GetSetUserID_Ljava_lang_String_Handler")]
		public virtual unsafe void SetUserID (string? userID)
		{
			const string __id = "setUserID.(Ljava/lang/String;)V";
			IntPtr native_userID = Android.Runtime.JNIEnv.NewString (userID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_userID);
			}
		}

		/// <summary>
		/// Static Java method, so the Register attribute names no handler: it cannot be overridden
		/// and needs no callback.
		/// </summary>
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/facebook/gamingservices/cloudgaming/internal/SDKLogger;", "")]
		public static unsafe global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger GetInstance (global::Android.Content.Context? context)
		{
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/facebook/gamingservices/cloudgaming/internal/SDKLogger;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Calls the static Java method and gets back a reference to the returned Java
				// object.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef gives the returned reference to the new wrapper, which releases
				// it itself; the null-forgiving operator assumes Java returned an object.
				return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.GamingServices.CloudGaming.Internal.SDKLogger> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the context wrapper alive until the static call has completed.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Shared table that every member above uses to resolve Java methods by key and to find the
		/// Java class; it pairs the Java class path with this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/gamingservices/cloudgaming/internal/SDKLogger", typeof (SDKLogger));
	}
}
