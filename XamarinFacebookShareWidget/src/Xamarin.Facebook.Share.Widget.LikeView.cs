/*
 * Exposes the Java widget com/facebook/share/widget/LikeView to managed code as a FrameLayout
 * subclass. Managed calls go through _members, which finds each Java method by a "name.signature"
 * key and chooses virtual or nonvirtual dispatch by comparing the instance's type with
 * ThresholdType. SetEnabled is the exception: it uses a cached raw method ID through JNIEnv. Java
 * calls into managed code arrive through the static n_ callbacks, whose marshalling delegates the
 * Get...Handler methods named in each Register attribute build lazily. The Error event sits on top
 * of the single Java OnErrorListener slot by installing one implementor object on first
 * subscription.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.Share.Widget {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']"
	[global::Android.Runtime.RegisterAttribute ("com/facebook/share/widget/LikeView", DoNotGenerateAcw=true)]
	[System.Obsolete ("This class is obsoleted in this android platform")]
	public partial class LikeView : global::Android.Widget.FrameLayout {
		/// <summary>
		/// Ties the JNI class name to this managed type once for the whole process. Every instance
		/// call, constructor and class lookup below resolves its Java IDs and class reference
		/// through this shared object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/share/widget/LikeView", typeof (LikeView));

		/// <summary>
		/// Holds the Java-to-managed setEnabled delegate once it is built, so
		/// JNINativeWrapper.CreateDelegate runs only on the first request.
		/// </summary>
		static Delegate? cb_setEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in SetEnabled's Register attribute, so the runtime calls it when
		/// wiring Java's setEnabled to managed code. The null check builds the wrapping delegate on
		/// the first request only and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Entry point when Java calls setEnabled(boolean) on an object that has a managed peer.
		/// DoNotTransfer is used because the caller still owns native__this, and the lookup returns
		/// the existing managed peer rather than creating a new wrapper.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetEnabled (enabled);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for setEnabled(Z)V on the LikeView class. Zero means it has not
		/// been looked up yet, so only the first call pays for GetMethodID.
		/// </summary>
		static IntPtr id_setEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
		public unsafe void SetEnabled (bool enabled)
		{
			if (id_setEnabled_Z == IntPtr.Zero)
				id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
			try {
				// A single JValue on the stack carries the boolean argument, which avoids a heap
				// array per call and is why the method is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (enabled);
				// When the runtime type is exactly LikeView, a normal virtual call lets Java
				// dispatch as usual. For a derived type, a virtual call could reach a Java
				// override that routes back into managed code, so the call is made nonvirtually on
				// ThresholdClass to run LikeView's own setEnabled. That branch looks up its method
				// ID on every call and does not cache it.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// JNI class handle for LikeView. The `new` modifier hides FrameLayout's class_ref, so
		/// lookups in this class resolve against LikeView rather than the base widget.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's _members makes the inherited Java.Lang.Object plumbing
			// resolve methods and fields against LikeView.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The class targeted by nonvirtual calls when the instance belongs to a derived type.
			// It is always LikeView's own class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The exact managed type that is compared with the instance's GetType() to choose
			// between virtual and nonvirtual dispatch. An instance of a derived type never matches
			// it.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java LikeView that already exists. transfer says whether
		/// this wrapper takes over the reference it is given.
		/// </summary>
		protected LikeView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/constructor[@name='LikeView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;)V", "")]
		[System.Obsolete ("deprecated")]
		public unsafe LikeView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor receives no handle, so a non-zero Handle here means the Java
			// object already exists, because construction began on the Java side. Creating a
			// second Java instance would leave that one without a managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference. Nothing is checked on the
				// managed side.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StartCreateInstance allocates the Java object for the class that matches this
				// object's runtime type. SetHandle takes ownership of the returned local
				// reference, and only then does FinishCreateInstance run the Java constructor with
				// the same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context reachable until the Java constructor has returned, so a collection
				// cannot release the object whose handle was read above.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/constructor[@name='LikeView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		[System.Obsolete ("deprecated")]
		public unsafe LikeView (global::Android.Content.Context context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the single-argument constructor, for objects whose Java side
			// already exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// attrs is optional. Null becomes a Java null AttributeSet.
				__args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// Same create, take ownership, then finish sequence as above, keyed by the
				// two-argument signature, which has to match a Java constructor exactly.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both arguments stay reachable until the Java constructor has returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='getOnErrorListener' and count(parameter)=0]"
		[System.Obsolete ("deprecated")]
		public virtual unsafe global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener? OnErrorListener {
			[global::Android.Runtime.Register ("getOnErrorListener", "()Lcom/facebook/share/widget/LikeView$OnErrorListener;", "GetGetOnErrorListenerHandler")]
			get {
				// The key is the Java method name and its JNI signature joined by a dot. _members
				// resolves the key and caches the result.
				const string __id = "getOnErrorListener.()Lcom/facebook/share/widget/LikeView$OnErrorListener;";
				try {
					// Dispatch is chosen from ThresholdType, as in SetEnabled. The call returns a
					// local reference to the listener, or a null reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands that reference to GetObject, which returns the
					// managed peer if one is registered and otherwise wraps the Java object in the
					// invoker named on IOnErrorListener. A Java null gives null.
					return global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setOnErrorListener", "(Lcom/facebook/share/widget/LikeView$OnErrorListener;)V", "GetSetOnErrorListener_Lcom_facebook_share_widget_LikeView_OnErrorListener_Handler")]
			set {
				const string __id = "setOnErrorListener.(Lcom/facebook/share/widget/LikeView$OnErrorListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null clears the Java listener. Setting this property directly replaces any
					// listener the Error event installed, because both use the same Java slot.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener's managed object alive until Java has received its
					// handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='setAuxiliaryViewPosition' and count(parameter)=1 and parameter[1][@type='com.facebook.share.widget.LikeView.AuxiliaryViewPosition']]"
		[global::Android.Runtime.Register ("setAuxiliaryViewPosition", "(Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;)V", "GetSetAuxiliaryViewPosition_Lcom_facebook_share_widget_LikeView_AuxiliaryViewPosition_Handler")]
		[System.Obsolete ("deprecated")]
		public virtual unsafe void SetAuxiliaryViewPosition (global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition? auxiliaryViewPosition)
		{
			const string __id = "setAuxiliaryViewPosition.(Lcom/facebook/share/widget/LikeView$AuxiliaryViewPosition;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Enum values are Java objects, so the argument is passed as the handle of the
				// Java enum constant, and null is passed as a Java null.
				__args [0] = new JniArgumentValue ((auxiliaryViewPosition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) auxiliaryViewPosition).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the enum wrapper until the call completes so its handle stays valid.
				global::System.GC.KeepAlive (auxiliaryViewPosition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='setForegroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setForegroundColor", "(I)V", "GetSetForegroundColor_IHandler")]
		[System.Obsolete ("deprecated")]
		public virtual unsafe void SetForegroundColor (int foregroundColor)
		{
			const string __id = "setForegroundColor.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed through as a JNI int unchanged. No colour conversion happens
				// on the managed side.
				__args [0] = new JniArgumentValue (foregroundColor);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='setFragment' and count(parameter)=1 and parameter[1][@type='android.app.Fragment']]"
		[global::Android.Runtime.Register ("setFragment", "(Landroid/app/Fragment;)V", "GetSetFragment_Landroid_app_Fragment_Handler")]
		[System.Obsolete ("deprecated")]
		public virtual unsafe void SetFragment (global::Android.App.Fragment fragment)
		{
			// This overload and the next take different Fragment types and map to separate Java
			// overloads through their signature keys. The C# overload chosen at compile time
			// therefore decides which Java setFragment runs.
			const string __id = "setFragment.(Landroid/app/Fragment;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (fragment);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='setFragment' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.Fragment']]"
		[global::Android.Runtime.Register ("setFragment", "(Landroidx/fragment/app/Fragment;)V", "GetSetFragment_Landroidx_fragment_app_Fragment_Handler")]
		[System.Obsolete ("deprecated")]
		public virtual unsafe void SetFragment (global::AndroidX.Fragment.App.Fragment fragment)
		{
			// The AndroidX counterpart of the previous overload, bound to the androidx Fragment
			// signature.
			const string __id = "setFragment.(Landroidx/fragment/app/Fragment;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (fragment);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='setHorizontalAlignment' and count(parameter)=1 and parameter[1][@type='com.facebook.share.widget.LikeView.HorizontalAlignment']]"
		[global::Android.Runtime.Register ("setHorizontalAlignment", "(Lcom/facebook/share/widget/LikeView$HorizontalAlignment;)V", "GetSetHorizontalAlignment_Lcom_facebook_share_widget_LikeView_HorizontalAlignment_Handler")]
		[System.Obsolete ("deprecated")]
		public virtual unsafe void SetHorizontalAlignment (global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment? horizontalAlignment)
		{
			const string __id = "setHorizontalAlignment.(Lcom/facebook/share/widget/LikeView$HorizontalAlignment;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null alignment is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((horizontalAlignment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) horizontalAlignment).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (horizontalAlignment);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='setLikeViewStyle' and count(parameter)=1 and parameter[1][@type='com.facebook.share.widget.LikeView.Style']]"
		[global::Android.Runtime.Register ("setLikeViewStyle", "(Lcom/facebook/share/widget/LikeView$Style;)V", "GetSetLikeViewStyle_Lcom_facebook_share_widget_LikeView_Style_Handler")]
		[System.Obsolete ("deprecated")]
		public virtual unsafe void SetLikeViewStyle (global::Xamarin.Facebook.Share.Widget.LikeView.Style? likeViewStyle)
		{
			const string __id = "setLikeViewStyle.(Lcom/facebook/share/widget/LikeView$Style;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The style constant is passed by its Java handle. Null becomes a Java null.
				__args [0] = new JniArgumentValue ((likeViewStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) likeViewStyle).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (likeViewStyle);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.widget']/class[@name='LikeView']/method[@name='setObjectIdAndType' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.facebook.share.widget.LikeView.ObjectType']]"
		[global::Android.Runtime.Register ("setObjectIdAndType", "(Ljava/lang/String;Lcom/facebook/share/widget/LikeView$ObjectType;)V", "GetSetObjectIdAndType_Ljava_lang_String_Lcom_facebook_share_widget_LikeView_ObjectType_Handler")]
		[System.Obsolete ("deprecated")]
		public virtual unsafe void SetObjectIdAndType (string? objectId, global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType? objectType)
		{
			const string __id = "setObjectIdAndType.(Ljava/lang/String;Lcom/facebook/share/widget/LikeView$ObjectType;)V";

			// objectId is copied into a new Java string. Its local reference is released in the
			// finally block whether the call returns or throws.
			var native_objectId = JNIEnv.NewString (objectId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((IntPtr) native_objectId);
				// objectType travels as the handle of its Java enum constant, or as a Java null.
				__args [1] = new JniArgumentValue ((objectType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) objectType).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_objectId);
				// Frees the temporary string and then keeps objectType alive. Neither step depends
				// on whether the Java call succeeded.
				global::System.GC.KeepAlive (objectType);
			}
		}

		/// <summary>
		/// Each cb_ field, Get...Handler method and n_ method below follows the SetEnabled pattern.
		/// The getter builds and caches a marshalling delegate once, and the n_ method turns the
		/// JNI handles it receives back into managed objects before calling the matching managed
		/// member.
		/// </summary>
		static Delegate? cb_getOnErrorListener;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetGetOnErrorListenerHandler ()
		{
			if (cb_getOnErrorListener == null)
				cb_getOnErrorListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOnErrorListener);
			return cb_getOnErrorListener;
		}

		[System.Obsolete]
		static IntPtr n_GetOnErrorListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the listener, or zero for null,
			// and the JNI caller receives that as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.OnErrorListener);
		}
#pragma warning restore 0169

		static Delegate? cb_setOnErrorListener_Lcom_facebook_share_widget_LikeView_OnErrorListener_;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetSetOnErrorListener_Lcom_facebook_share_widget_LikeView_OnErrorListener_Handler ()
		{
			if (cb_setOnErrorListener_Lcom_facebook_share_widget_LikeView_OnErrorListener_ == null)
				cb_setOnErrorListener_Lcom_facebook_share_widget_LikeView_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnErrorListener_Lcom_facebook_share_widget_LikeView_OnErrorListener_);
			return cb_setOnErrorListener_Lcom_facebook_share_widget_LikeView_OnErrorListener_;
		}

		[System.Obsolete]
		static void n_SetOnErrorListener_Lcom_facebook_share_widget_LikeView_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onErrorListener)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener handle is borrowed from the caller, so DoNotTransfer is used. A Java
			// null yields null, which the property setter passes on to clear the listener.
			global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener? onErrorListener = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener> (native_onErrorListener, JniHandleOwnership.DoNotTransfer)!;
			__this.OnErrorListener = onErrorListener;
		}
#pragma warning restore 0169

		static Delegate? cb_setAuxiliaryViewPosition_Lcom_facebook_share_widget_LikeView_AuxiliaryViewPosition_;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetSetAuxiliaryViewPosition_Lcom_facebook_share_widget_LikeView_AuxiliaryViewPosition_Handler ()
		{
			if (cb_setAuxiliaryViewPosition_Lcom_facebook_share_widget_LikeView_AuxiliaryViewPosition_ == null)
				cb_setAuxiliaryViewPosition_Lcom_facebook_share_widget_LikeView_AuxiliaryViewPosition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuxiliaryViewPosition_Lcom_facebook_share_widget_LikeView_AuxiliaryViewPosition_);
			return cb_setAuxiliaryViewPosition_Lcom_facebook_share_widget_LikeView_AuxiliaryViewPosition_;
		}

		[System.Obsolete]
		static void n_SetAuxiliaryViewPosition_Lcom_facebook_share_widget_LikeView_AuxiliaryViewPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_auxiliaryViewPosition)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The enum constant is looked up without taking the caller's reference and forwarded
			// to the managed setter.
			global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition? auxiliaryViewPosition = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.AuxiliaryViewPosition> (native_auxiliaryViewPosition, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAuxiliaryViewPosition (auxiliaryViewPosition);
		}
#pragma warning restore 0169

		static Delegate? cb_setForegroundColor_I;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetSetForegroundColor_IHandler ()
		{
			if (cb_setForegroundColor_I == null)
				cb_setForegroundColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetForegroundColor_I);
			return cb_setForegroundColor_I;
		}

		[System.Obsolete]
		static void n_SetForegroundColor_I (IntPtr jnienv, IntPtr native__this, int foregroundColor)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetForegroundColor (foregroundColor);
		}
#pragma warning restore 0169

		static Delegate? cb_setFragment_Landroid_app_Fragment_;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetSetFragment_Landroid_app_Fragment_Handler ()
		{
			if (cb_setFragment_Landroid_app_Fragment_ == null)
				cb_setFragment_Landroid_app_Fragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFragment_Landroid_app_Fragment_);
			return cb_setFragment_Landroid_app_Fragment_;
		}

		[System.Obsolete]
		static void n_SetFragment_Landroid_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fragment)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Platform Fragment handle, borrowed from the caller, converted to its managed peer.
			global::Android.App.Fragment? fragment = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_fragment, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFragment (fragment);
		}
#pragma warning restore 0169

		static Delegate? cb_setFragment_Landroidx_fragment_app_Fragment_;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetSetFragment_Landroidx_fragment_app_Fragment_Handler ()
		{
			if (cb_setFragment_Landroidx_fragment_app_Fragment_ == null)
				cb_setFragment_Landroidx_fragment_app_Fragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFragment_Landroidx_fragment_app_Fragment_);
			return cb_setFragment_Landroidx_fragment_app_Fragment_;
		}

		[System.Obsolete]
		static void n_SetFragment_Landroidx_fragment_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fragment)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// AndroidX Fragment handle converted the same way, which selects the AndroidX overload
			// of SetFragment.
			global::AndroidX.Fragment.App.Fragment? fragment = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_fragment, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFragment (fragment);
		}
#pragma warning restore 0169

		static Delegate? cb_setHorizontalAlignment_Lcom_facebook_share_widget_LikeView_HorizontalAlignment_;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetSetHorizontalAlignment_Lcom_facebook_share_widget_LikeView_HorizontalAlignment_Handler ()
		{
			if (cb_setHorizontalAlignment_Lcom_facebook_share_widget_LikeView_HorizontalAlignment_ == null)
				cb_setHorizontalAlignment_Lcom_facebook_share_widget_LikeView_HorizontalAlignment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHorizontalAlignment_Lcom_facebook_share_widget_LikeView_HorizontalAlignment_);
			return cb_setHorizontalAlignment_Lcom_facebook_share_widget_LikeView_HorizontalAlignment_;
		}

		[System.Obsolete]
		static void n_SetHorizontalAlignment_Lcom_facebook_share_widget_LikeView_HorizontalAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_horizontalAlignment)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment? horizontalAlignment = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.HorizontalAlignment> (native_horizontalAlignment, JniHandleOwnership.DoNotTransfer)!;
			__this.SetHorizontalAlignment (horizontalAlignment);
		}
#pragma warning restore 0169

		static Delegate? cb_setLikeViewStyle_Lcom_facebook_share_widget_LikeView_Style_;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetSetLikeViewStyle_Lcom_facebook_share_widget_LikeView_Style_Handler ()
		{
			if (cb_setLikeViewStyle_Lcom_facebook_share_widget_LikeView_Style_ == null)
				cb_setLikeViewStyle_Lcom_facebook_share_widget_LikeView_Style_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLikeViewStyle_Lcom_facebook_share_widget_LikeView_Style_);
			return cb_setLikeViewStyle_Lcom_facebook_share_widget_LikeView_Style_;
		}

		[System.Obsolete]
		static void n_SetLikeViewStyle_Lcom_facebook_share_widget_LikeView_Style_ (IntPtr jnienv, IntPtr native__this, IntPtr native_likeViewStyle)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Xamarin.Facebook.Share.Widget.LikeView.Style? likeViewStyle = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.Style> (native_likeViewStyle, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLikeViewStyle (likeViewStyle);
		}
#pragma warning restore 0169

		static Delegate? cb_setObjectIdAndType_Ljava_lang_String_Lcom_facebook_share_widget_LikeView_ObjectType_;
#pragma warning disable 0169
		[System.Obsolete]
		static Delegate GetSetObjectIdAndType_Ljava_lang_String_Lcom_facebook_share_widget_LikeView_ObjectType_Handler ()
		{
			if (cb_setObjectIdAndType_Ljava_lang_String_Lcom_facebook_share_widget_LikeView_ObjectType_ == null)
				cb_setObjectIdAndType_Ljava_lang_String_Lcom_facebook_share_widget_LikeView_ObjectType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetObjectIdAndType_Ljava_lang_String_Lcom_facebook_share_widget_LikeView_ObjectType_);
			return cb_setObjectIdAndType_Ljava_lang_String_Lcom_facebook_share_widget_LikeView_ObjectType_;
		}

		[System.Obsolete]
		static void n_SetObjectIdAndType_Ljava_lang_String_Lcom_facebook_share_widget_LikeView_ObjectType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_objectId, IntPtr native_objectType)
		{
			global::Xamarin.Facebook.Share.Widget.LikeView __this = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of the
			// caller's reference. A Java null gives null.
			string? objectId = JNIEnv.GetString (native_objectId, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType? objectType = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Widget.LikeView.ObjectType> (native_objectType, JniHandleOwnership.DoNotTransfer)!;
			__this.SetObjectIdAndType (objectId, objectType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Weak reference to the implementor the Error event installed. It lets later add and
		/// remove calls find the same implementor without this view keeping it alive.
		/// </summary>
		WeakReference? weak_implementor___SetOnErrorListener;

		public event EventHandler<LikeView.ErrorEventArgs>? Error {
			add {
				// When there is no live implementor, EventHelper creates one through
				// __CreateIOnErrorListenerImplementor and installs it as OnErrorListener. It then
				// appends the new handler to the implementor's Handler. Later subscriptions reuse
				// that implementor and only extend its delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener, global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListenerImplementor>(
						ref weak_implementor___SetOnErrorListener,
						__CreateIOnErrorListenerImplementor,
						h => OnErrorListener = h,
						h => h.Handler += value);
			}
			remove {
				// Takes the handler out of the implementor's delegate. Once __IsEmpty reports that
				// no handlers remain, the Java listener is set to null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListener, global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListenerImplementor>(
						ref weak_implementor___SetOnErrorListener,
						global::Xamarin.Facebook.Share.Widget.LikeView.IOnErrorListenerImplementor.__IsEmpty,
						h => OnErrorListener = null,
						h => h.Handler -= value);
			}
		}

		LikeView.IOnErrorListenerImplementor __CreateIOnErrorListenerImplementor ()
		{
			// Passes this view as the sender that every Error handler receives.
			return new LikeView.IOnErrorListenerImplementor (this);
		}
	}
}
