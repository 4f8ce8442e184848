/*
 * Wraps the Java class com.facebook.gamingservices.GamingImageUploader for managed code. A
 * constructor creates the Java object from an Android Context. Six UploadToMediaLibrary overloads
 * forward four things to the matching Java method: a caption, an image given as a Bitmap, Uri or
 * File, a dialog flag, and, in three of them, a GraphRequest callback. Outbound calls go through
 * the shared _members table, which finds each Java method by the name-and-signature string in its
 * __id. Inbound calls from Java arrive at the n_ methods. The runtime binds these through the
 * handler name in each Register attribute when a managed subclass overrides an overload, so Java
 * callers reach that override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.GamingServices {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingImageUploader']"
	[Register ("com/facebook/gamingservices/GamingImageUploader", DoNotGenerateAcw=true)]
	public partial class GamingImageUploader : global::Java.Lang.Object {
		/// <summary>
		/// Binds the JNI class name to this managed type. Every constructor, property and method
		/// below resolves its Java class and method IDs through this one static table, so the name
		/// here must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/gamingservices/GamingImageUploader", typeof (GamingImageUploader));

		/// <summary>
		/// Raw handle of the Java class object, exposed inside this assembly for binding code that
		/// needs the jclass directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object plumbing this type's member table; it is hidden from the
		/// debugger and from IntelliSense because callers are not meant to use it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's own Java class and managed type,
		/// both taken from _members, for the base class's JNI call plumbing.
		/// </summary>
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
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// the new wrapper takes over the reference or only borrows it.
		/// </summary>
		protected GamingImageUploader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingImageUploader']/constructor[@name='GamingImageUploader' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe GamingImageUploader (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves the handle at zero. A non-zero handle here means the Java side
			// already created and attached this peer, as when Java constructs an instance of a
			// managed subclass, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack; a null context is sent to Java as null
				// instead of failing in managed code.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing GetType() rather than the bound type lets a managed subclass create an
				// instance of its own Java type instead of the plain base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Adopts the returned local reference as this wrapper's handle. TransferLocalRef
				// gives the wrapper ownership, so that reference must not be freed separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and argument. SetHandle must run
				// first so the managed peer is registered before Java constructor code can call
				// back into it.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until the JNI calls finish, so its handle in
				// __args stays valid for the whole constructor.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached marshal delegate for the Bitmap overload without a callback. The static field
		/// keeps the delegate from being collected while Java holds a pointer to it.
		/// </summary>
		static Delegate cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the matching overload. The runtime looks it up by
		/// that name when it registers a managed override, which is why no code here calls it.
		/// </summary>
		static Delegate GetUploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZHandler ()
		{
			// Creates the delegate on first request only. Without a lock, two threads may each
			// build one, and the last assignment stays; both wrap the same method.
			if (cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_Z == null)
				cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_UploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_Z);
			return cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_Z;
		}

		/// <summary>
		/// Entry point from Java. Each JNI handle is wrapped with DoNotTransfer because those local
		/// references belong to the caller's JNI frame, then the virtual overload runs so the
		/// managed override handles the call.
		/// </summary>
		static void n_UploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_caption, IntPtr native_imageBitmap, bool shouldLaunchMediaDialog)
		{
			// Finds the managed peer already registered for the Java receiver rather than creating
			// a new wrapper.
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GamingServices.GamingImageUploader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string caption = Android.Runtime.JNIEnv.GetString (native_caption, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap imageBitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_imageBitmap, JniHandleOwnership.DoNotTransfer);
			__this.UploadToMediaLibrary (caption, imageBitmap, shouldLaunchMediaDialog);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingImageUploader']/method[@name='uploadToMediaLibrary' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='boolean']]"
		[Register ("uploadToMediaLibrary", "(Ljava/lang/String;Landroid/graphics/Bitmap;Z)V", "GetUploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZHandler")]
		public virtual unsafe void UploadToMediaLibrary (string caption, global::Android.Graphics.Bitmap imageBitmap, bool shouldLaunchMediaDialog)
		{
			// Lookup key for _members: the method name and its JNI signature joined by a dot. Both
			// must match the Java method exactly, or the lookup fails when the method is first
			// called.
			const string __id = "uploadToMediaLibrary.(Ljava/lang/String;Landroid/graphics/Bitmap;Z)V";
			// Creates a Java string local reference for the caption; the finally block releases it
			// whether or not the Java call throws.
			IntPtr native_caption = Android.Runtime.JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_caption);
				// A null bitmap goes to Java as null; no managed check rejects it here.
				__args [1] = new JniArgumentValue ((imageBitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageBitmap).Handle);
				__args [2] = new JniArgumentValue (shouldLaunchMediaDialog);
				// Calls the Java method with the three prepared arguments. When this is a managed
				// subclass, the call is made non-virtually against this class, so an override that
				// calls base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the caption reference keeps repeated uploads on one long-lived thread
				// from filling the JNI local reference table. KeepAlive holds the bitmap wrapper
				// until Java has returned.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (imageBitmap);
			}
		}

		/// <summary>
		/// Same caching as for the three-argument Bitmap overload, but for the version that also
		/// takes a GraphRequest callback; its marshal delegate carries the extra object argument.
		/// </summary>
		static Delegate cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZLcom_facebook_GraphRequest_Callback_;
#pragma warning disable 0169
		static Delegate GetUploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZLcom_facebook_GraphRequest_Callback_Handler ()
		{
			if (cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZLcom_facebook_GraphRequest_Callback_ == null)
				cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZLcom_facebook_GraphRequest_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_V) n_UploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZLcom_facebook_GraphRequest_Callback_);
			return cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZLcom_facebook_GraphRequest_Callback_;
		}

		/// <summary>
		/// Mirrors the three-argument Bitmap entry point and additionally wraps the callback handle
		/// as GraphRequest.ICallback before calling the virtual four-argument overload.
		/// </summary>
		static void n_UploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZLcom_facebook_GraphRequest_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_caption, IntPtr native_imageBitmap, bool shouldLaunchMediaDialog, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GamingServices.GamingImageUploader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string caption = Android.Runtime.JNIEnv.GetString (native_caption, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap imageBitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_imageBitmap, JniHandleOwnership.DoNotTransfer);
			Xamarin.Facebook.GraphRequest.ICallback _callback = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GraphRequest.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.UploadToMediaLibrary (caption, imageBitmap, shouldLaunchMediaDialog, _callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingImageUploader']/method[@name='uploadToMediaLibrary' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='boolean'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("uploadToMediaLibrary", "(Ljava/lang/String;Landroid/graphics/Bitmap;ZLcom/facebook/GraphRequest$Callback;)V", "GetUploadToMediaLibrary_Ljava_lang_String_Landroid_graphics_Bitmap_ZLcom_facebook_GraphRequest_Callback_Handler")]
		public virtual unsafe void UploadToMediaLibrary (string caption, global::Android.Graphics.Bitmap imageBitmap, bool shouldLaunchMediaDialog, Xamarin.Facebook.GraphRequest.ICallback callback)
		{
			// Four-argument Bitmap signature; the callback type is written with a dollar sign
			// because it is a nested Java type.
			const string __id = "uploadToMediaLibrary.(Ljava/lang/String;Landroid/graphics/Bitmap;ZLcom/facebook/GraphRequest$Callback;)V";
			IntPtr native_caption = Android.Runtime.JNIEnv.NewString (caption);
			try {
				// Four slots: caption, bitmap, the dialog flag as a JNI boolean, then the
				// callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_caption);
				__args [1] = new JniArgumentValue ((imageBitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageBitmap).Handle);
				__args [2] = new JniArgumentValue (shouldLaunchMediaDialog);
				// As with the image, a null callback is sent to Java as null.
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The caption reference is freed and both wrappers are kept reachable until the
				// Java call returns.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (imageBitmap);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for the Uri overload without a callback, created and held the same way
		/// as the Bitmap ones.
		/// </summary>
		static Delegate cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_Z;
#pragma warning disable 0169
		static Delegate GetUploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZHandler ()
		{
			if (cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_Z == null)
				cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_UploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_Z);
			return cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_Z;
		}

		/// <summary>
		/// Same marshalling as the Bitmap entry point, except that the image handle is wrapped as
		/// Android.Net.Uri.
		/// </summary>
		static void n_UploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_caption, IntPtr native_imageUri, bool shouldLaunchMediaDialog)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GamingServices.GamingImageUploader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string caption = Android.Runtime.JNIEnv.GetString (native_caption, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri imageUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_imageUri, JniHandleOwnership.DoNotTransfer);
			__this.UploadToMediaLibrary (caption, imageUri, shouldLaunchMediaDialog);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingImageUploader']/method[@name='uploadToMediaLibrary' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='boolean']]"
		[Register ("uploadToMediaLibrary", "(Ljava/lang/String;Landroid/net/Uri;Z)V", "GetUploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZHandler")]
		public virtual unsafe void UploadToMediaLibrary (string caption, global::Android.Net.Uri imageUri, bool shouldLaunchMediaDialog)
		{
			// Key for the three-argument Uri overload; it differs from the Bitmap key only in the
			// second parameter type.
			const string __id = "uploadToMediaLibrary.(Ljava/lang/String;Landroid/net/Uri;Z)V";
			IntPtr native_caption = Android.Runtime.JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_caption);
				// A null Uri becomes a Java null.
				__args [1] = new JniArgumentValue ((imageUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageUri).Handle);
				__args [2] = new JniArgumentValue (shouldLaunchMediaDialog);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the caption reference and keeps the Uri wrapper alive until the call has
				// finished.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (imageUri);
			}
		}

		/// <summary>
		/// Cached delegate for the Uri overload with a callback.
		/// </summary>
		static Delegate cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZLcom_facebook_GraphRequest_Callback_;
#pragma warning disable 0169
		static Delegate GetUploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZLcom_facebook_GraphRequest_Callback_Handler ()
		{
			if (cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZLcom_facebook_GraphRequest_Callback_ == null)
				cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZLcom_facebook_GraphRequest_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_V) n_UploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZLcom_facebook_GraphRequest_Callback_);
			return cb_uploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZLcom_facebook_GraphRequest_Callback_;
		}

		/// <summary>
		/// Wraps caption, Uri and callback from their JNI handles, then calls the virtual
		/// four-argument Uri overload.
		/// </summary>
		static void n_UploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZLcom_facebook_GraphRequest_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_caption, IntPtr native_imageUri, bool shouldLaunchMediaDialog, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GamingServices.GamingImageUploader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string caption = Android.Runtime.JNIEnv.GetString (native_caption, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri imageUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_imageUri, JniHandleOwnership.DoNotTransfer);
			Xamarin.Facebook.GraphRequest.ICallback _callback = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GraphRequest.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.UploadToMediaLibrary (caption, imageUri, shouldLaunchMediaDialog, _callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingImageUploader']/method[@name='uploadToMediaLibrary' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='boolean'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("uploadToMediaLibrary", "(Ljava/lang/String;Landroid/net/Uri;ZLcom/facebook/GraphRequest$Callback;)V", "GetUploadToMediaLibrary_Ljava_lang_String_Landroid_net_Uri_ZLcom_facebook_GraphRequest_Callback_Handler")]
		public virtual unsafe void UploadToMediaLibrary (string caption, global::Android.Net.Uri imageUri, bool shouldLaunchMediaDialog, Xamarin.Facebook.GraphRequest.ICallback callback)
		{
			// Key for the four-argument Uri overload.
			const string __id = "uploadToMediaLibrary.(Ljava/lang/String;Landroid/net/Uri;ZLcom/facebook/GraphRequest$Callback;)V";
			IntPtr native_caption = Android.Runtime.JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_caption);
				__args [1] = new JniArgumentValue ((imageUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageUri).Handle);
				__args [2] = new JniArgumentValue (shouldLaunchMediaDialog);
				// A null callback becomes a Java null.
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup runs even if the Java method throws, so the caption reference is never
				// left behind.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (imageUri);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for the File overload without a callback.
		/// </summary>
		static Delegate cb_uploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_Z;
#pragma warning disable 0169
		static Delegate GetUploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZHandler ()
		{
			if (cb_uploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_Z == null)
				cb_uploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_UploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_Z);
			return cb_uploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_Z;
		}

		/// <summary>
		/// Same marshalling again, with the image handle wrapped as Java.IO.File.
		/// </summary>
		static void n_UploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_caption, IntPtr native_imageFile, bool shouldLaunchMediaDialog)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GamingServices.GamingImageUploader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string caption = Android.Runtime.JNIEnv.GetString (native_caption, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File imageFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_imageFile, JniHandleOwnership.DoNotTransfer);
			__this.UploadToMediaLibrary (caption, imageFile, shouldLaunchMediaDialog);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingImageUploader']/method[@name='uploadToMediaLibrary' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.File'] and parameter[3][@type='boolean']]"
		[Register ("uploadToMediaLibrary", "(Ljava/lang/String;Ljava/io/File;Z)V", "GetUploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZHandler")]
		public virtual unsafe void UploadToMediaLibrary (string caption, global::Java.IO.File imageFile, bool shouldLaunchMediaDialog)
		{
			// Key for the three-argument File overload.
			const string __id = "uploadToMediaLibrary.(Ljava/lang/String;Ljava/io/File;Z)V";
			IntPtr native_caption = Android.Runtime.JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_caption);
				// A null file becomes a Java null.
				__args [1] = new JniArgumentValue ((imageFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageFile).Handle);
				__args [2] = new JniArgumentValue (shouldLaunchMediaDialog);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the caption reference and keeps the File wrapper alive through the call.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (imageFile);
			}
		}

		/// <summary>
		/// Cached delegate for the File overload with a callback.
		/// </summary>
		static Delegate cb_uploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZLcom_facebook_GraphRequest_Callback_;
#pragma warning disable 0169
		static Delegate GetUploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZLcom_facebook_GraphRequest_Callback_Handler ()
		{
			if (cb_uploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZLcom_facebook_GraphRequest_Callback_ == null)
				cb_uploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZLcom_facebook_GraphRequest_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_V) n_UploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZLcom_facebook_GraphRequest_Callback_);
			return cb_uploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZLcom_facebook_GraphRequest_Callback_;
		}

		/// <summary>
		/// Wraps caption, file and callback, then calls the virtual four-argument File overload.
		/// </summary>
		static void n_UploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZLcom_facebook_GraphRequest_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_caption, IntPtr native_imageFile, bool shouldLaunchMediaDialog, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GamingServices.GamingImageUploader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string caption = Android.Runtime.JNIEnv.GetString (native_caption, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File imageFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_imageFile, JniHandleOwnership.DoNotTransfer);
			Xamarin.Facebook.GraphRequest.ICallback _callback = global::Java.Lang.Object.GetObject<Xamarin.Facebook.GraphRequest.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.UploadToMediaLibrary (caption, imageFile, shouldLaunchMediaDialog, _callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingImageUploader']/method[@name='uploadToMediaLibrary' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.File'] and parameter[3][@type='boolean'] and parameter[4][@type='com.facebook.GraphRequest.Callback']]"
		[Register ("uploadToMediaLibrary", "(Ljava/lang/String;Ljava/io/File;ZLcom/facebook/GraphRequest$Callback;)V", "GetUploadToMediaLibrary_Ljava_lang_String_Ljava_io_File_ZLcom_facebook_GraphRequest_Callback_Handler")]
		public virtual unsafe void UploadToMediaLibrary (string caption, global::Java.IO.File imageFile, bool shouldLaunchMediaDialog, Xamarin.Facebook.GraphRequest.ICallback callback)
		{
			// Key for the four-argument File overload.
			const string __id = "uploadToMediaLibrary.(Ljava/lang/String;Ljava/io/File;ZLcom/facebook/GraphRequest$Callback;)V";
			IntPtr native_caption = Android.Runtime.JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_caption);
				__args [1] = new JniArgumentValue ((imageFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageFile).Handle);
				__args [2] = new JniArgumentValue (shouldLaunchMediaDialog);
				// A null callback becomes a Java null.
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup runs in the same order as in the other overloads: first the caption
				// reference is freed, then each wrapper passed to Java is kept alive.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (imageFile);
				GC.KeepAlive (callback);
			}
		}

	}
}
