/*
 * Gives managed code access to the Java class AndroidRootResolver and its nested types by
 * forwarding each call over JNI. Each wrapper keeps a static JniPeerMembers table keyed by its
 * Java class name. It resolves methods through name-plus-signature strings and converts Java
 * references to managed wrappers and back. The Listener interface works in both directions:
 * IListenerInvoker lets managed code call a Java listener, and IListenerImplementor is a Java
 * object that turns Java callbacks into managed EventHandler calls. ListActiveRoots returns Root
 * objects, each pairing a View with its window layout parameters.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Facebook.Internal.Logging.Dumpsys {
	/// <summary>
	/// Maps this class to the existing Java class of that name; DoNotGenerateAcw marks it as
	/// wrapping that class rather than defining a new Java type.
	/// </summary>
	[Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/AndroidRootResolver", DoNotGenerateAcw=true)]
	public sealed class AndroidRootResolver : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class and method IDs from the JNI names used below; every instance
		/// call in this class goes through this one static table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/facebook/internal/logging/dumpsys/AndroidRootResolver", typeof (AndroidRootResolver));
		/// <summary>
		/// JNI handle of the Java class itself, shared by all instances because it comes from the
		/// static member table.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and from ordinary editor completion because these members are
		/// runtime plumbing, not API.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the Java.Lang.Object base route its own JNI calls through this type's member
			// table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		internal AndroidRootResolver (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/constructor[@name='AndroidRootResolver' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AndroidRootResolver () : base (
			global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
										// The base was given a zero handle, so a nonzero one here
										// means a Java object is already bound; returning keeps
										// the Java constructor from running a second time for this
										// peer.
										if (Handle != global::System.IntPtr.Zero)
						return;

				const string __id = "()V";
			// The runtime type is passed so a managed subclass is handled as well as this exact
			// class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);

			// Binds the new Java object to this wrapper, which takes ownership of the local
			// reference.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);



			// Completes construction only after the handle is bound; the null argument list
			// matches the ()V signature.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/method[@name='attachActiveRootListener' and count(parameter)=1 and parameter[1][@type='com.facebook.internal.logging.dumpsys.AndroidRootResolver.Listener']]"
		[global::Android.Runtime.Register ("attachActiveRootListener", "(Lcom/facebook/internal/logging/dumpsys/AndroidRootResolver$Listener;)V", "")]
		public unsafe void AttachActiveRootListener (global::Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver.IListener? listener)
		{
			// The key is method name plus JNI signature; the $ in the parameter type denotes the
			// nested Listener interface.
			const string __id = "attachActiveRootListener.(Lcom/facebook/internal/logging/dumpsys/AndroidRootResolver$Listener;)V";
			try {
				// stackalloc puts the one-slot argument array on the stack for this call only,
				// which is why the method is marked unsafe.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null listener becomes a Java null; any other listener is cast to
				// Java.Lang.Object, which throws InvalidCastException for an implementation that
				// does not derive from it.
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Nonvirtual call, so the attachActiveRootListener declared on this Java class
				// runs directly.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener reachable until the Java call returns, so its handle
				// cannot be released while Java is still using it.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/method[@name='listActiveRoots' and count(parameter)=0]"
		[global::Android.Runtime.Register ("listActiveRoots", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver.Root> ListActiveRoots ()
		{
			const string __id = "listActiveRoots.()Ljava/util/List;";
			// The call yields a local reference to a java.util.List.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Wraps that Java list as an IList of Root and takes ownership of the local reference;
			// the result is backed by the Java list rather than being a managed copy.
			return global::Android.Runtime.JavaList<global::Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver.Root>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='Companion']"
		[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Same member-table pattern as the outer class, keyed to the nested Companion class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$Companion", typeof (AndroidRootResolver.Companion));
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference to the companion object under the given ownership
			/// rule.
			/// </summary>
			internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='Companion']/constructor[@name='AndroidRootResolver.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (
				global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
															// Skips construction when a handle is already bound,
															// as in the outer constructor.
															if (Handle != global::System.IntPtr.Zero)
								return;
						
				// The try ensures the marker stays alive through the JNI calls even if
				// construction throws.
				try {
					
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker is sent as a Java null; otherwise its Java handle fills the
					// single parameter the constructor signature requires.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Starts creation with the argument array so the one-parameter constructor is
					// selected.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);

					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);



					// Receives the same argument array as the start call, so construction sees
					// identical arguments.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// The marker's handle was copied into the argument array, so the managed
					// object is kept alive until both calls are done.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']"
		[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$ListenableArrayList", DoNotGenerateAcw=true)]
		public sealed class ListenableArrayList : global::Java.Util.ArrayList {
			/// <summary>
			/// Member table for the nested list class; because the wrapper derives from
			/// Java.Util.ArrayList, inherited list operations reach the same Java object, and the
			/// members below add View-typed overloads.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$ListenableArrayList", typeof (AndroidRootResolver.ListenableArrayList));
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java list reference without running any constructor.
			/// </summary>
			internal ListenableArrayList (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/constructor[@name='AndroidRootResolver.ListenableArrayList' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe ListenableArrayList () : base (
				global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
										// A bound handle means the Java list already exists, so
										// nothing more is created.
										if (Handle != global::System.IntPtr.Zero)
						return;

				const string __id = "()V";
				// Creates an empty Java list through the no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);

				// The wrapper takes ownership of the new list's local reference.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);



				// Finishes creation only after the handle is set on this wrapper.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Read-only; every access makes a fresh JNI call, and nothing is cached on the managed
			/// side.
			/// </summary>
			public unsafe int Size {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/method[@name='getSize' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getSize", "()I", "")]
				get {
					const string __id = "getSize.()I";
					// Calls getSize() with virtual dispatch, so the Java object's own
					// implementation decides the count.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/method[@name='add' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[global::Android.Runtime.Register ("add", "(Landroid/view/View;)Z", "")]
			public unsafe bool Add (global::Android.Views.View? value)
			{
				// Returns the Java add(View) result unchanged; a null view is sent as a Java null.
				const string __id = "add.(Landroid/view/View;)Z";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Uses virtual dispatch, unlike the Java.Lang.Object overloads below, which
					// call this class's method nonvirtually.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// Keeps the view alive until Java has finished with its handle.
					global::System.GC.KeepAlive (value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[global::Android.Runtime.Register ("contains", "(Landroid/view/View;)Z", "")]
			public unsafe bool Contains (global::Android.Views.View? p0)
			{
				// View-typed overload of contains; the Java.Lang.Object overload below covers any
				// other argument.
				const string __id = "contains.(Landroid/view/View;)Z";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Seals the ArrayList override so a call with any Java object goes to this Java
			/// class's contains(Object).
			/// </summary>
			[global::Android.Runtime.Register ("contains", "(Ljava/lang/Object;)Z", "")]
			public sealed override unsafe bool Contains (global::Java.Lang.Object? p0)
			{
				const string __id = "contains.(Ljava/lang/Object;)Z";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Nonvirtual call: the contains(Object) declared on this Java class runs even
					// if a subclass overrides it.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/method[@name='indexOf' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[global::Android.Runtime.Register ("indexOf", "(Landroid/view/View;)I", "")]
			public unsafe int IndexOf (global::Android.Views.View? p0)
			{
				// Passes through the int that Java indexOf(View) returns, with no managed
				// adjustment.
				const string __id = "indexOf.(Landroid/view/View;)I";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Sealed override for general Java objects, matching the Contains pair above.
			/// </summary>
			[global::Android.Runtime.Register ("indexOf", "(Ljava/lang/Object;)I", "")]
			public sealed override unsafe int IndexOf (global::Java.Lang.Object? p0)
			{
				const string __id = "indexOf.(Ljava/lang/Object;)I";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Nonvirtual, so the behaviour of this Java class is used for plain objects.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/method[@name='lastIndexOf' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[global::Android.Runtime.Register ("lastIndexOf", "(Landroid/view/View;)I", "")]
			public unsafe int LastIndexOf (global::Android.Views.View? p0)
			{
				// Returns the index of the last matching view as Java reports it.
				const string __id = "lastIndexOf.(Landroid/view/View;)I";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Object overload of lastIndexOf, sealed like the other overrides.
			/// </summary>
			[global::Android.Runtime.Register ("lastIndexOf", "(Ljava/lang/Object;)I", "")]
			public sealed override unsafe int LastIndexOf (global::Java.Lang.Object? p0)
			{
				const string __id = "lastIndexOf.(Ljava/lang/Object;)I";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Same nonvirtual dispatch as the other Object overloads.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[global::Android.Runtime.Register ("remove", "(Landroid/view/View;)Z", "")]
			public unsafe bool Remove (global::Android.Views.View? value)
			{
				// Removes by value and returns Java's boolean result; a null value is sent as a
				// Java null.
				const string __id = "remove.(Landroid/view/View;)Z";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("remove", "(I)Landroid/view/View;", "")]
			public unsafe global::Android.Views.View? Remove (int p0)
			{
				// Removes by position; the int goes across as a JNI primitive, so no reference
				// handling or KeepAlive is needed.
				const string __id = "remove.(I)Landroid/view/View;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Returns a local reference to the removed element.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Converts the returned reference to a View wrapper and takes ownership of the
				// local reference; a null reference gives a null View.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Object overload of remove, sealed like the other overrides.
			/// </summary>
			[global::Android.Runtime.Register ("remove", "(Ljava/lang/Object;)Z", "")]
			public sealed override unsafe bool Remove (global::Java.Lang.Object? p0)
			{
				const string __id = "remove.(Ljava/lang/Object;)Z";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Nonvirtual call to this Java class's remove(Object).
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='ListenableArrayList']/method[@name='removeAt' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("removeAt", "(I)Landroid/view/View;", "")]
			public unsafe global::Android.Views.View? RemoveAt (int index)
			{
				// Calls the separate Java method removeAt(int), with virtual dispatch, unlike
				// Remove(int) above.
				const string __id = "removeAt.(I)Landroid/view/View;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the removed element as a View and takes ownership of the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/interface[@name='Listener']"
		[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$Listener", "", "Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/interface[@name='Listener']/method[@name='onRootAdded' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[global::Android.Runtime.Register ("onRootAdded", "(Landroid/view/View;)V", "GetOnRootAdded_Landroid_view_View_Handler:Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver/IListenerInvoker, ixnevan")]
			void OnRootAdded (global::Android.Views.View? root);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/interface[@name='Listener']/method[@name='onRootRemoved' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[global::Android.Runtime.Register ("onRootRemoved", "(Landroid/view/View;)V", "GetOnRootRemoved_Landroid_view_View_Handler:Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver/IListenerInvoker, ixnevan")]
			void OnRootRemoved (global::Android.Views.View? root);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/interface[@name='Listener']/method[@name='onRootsChanged' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[global::Android.Runtime.Register ("onRootsChanged", "(Ljava/util/List;)V", "GetOnRootsChanged_Ljava_util_List_Handler:Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver/IListenerInvoker, ixnevan")]
			void OnRootsChanged (global::System.Collections.Generic.IList<global::Android.Views.View?> roots);

		}

		/// <summary>
		/// Binds this invoker to the Java Listener interface, so a Java object implementing
		/// Listener can be used as an IListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object; method IDs are
			/// looked up against it. This instance owns it and releases it in Dispose.
			/// </summary>
			nint class_ref;

			/// <summary>
			/// Turns a JNI handle into an IListener through the runtime's object lookup; transfer
			/// decides who owns the handle.
			/// </summary>
			public static new IListener? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, before the handle is bound, so a Java
			/// object that does not implement Listener is rejected.
			/// </summary>
			static nint Validate (nint handle)
			{
				// The exception message names the object's real Java class to help diagnose the
				// wrong cast.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.facebook.internal.logging.dumpsys.AndroidRootResolver.Listener'.");
				return handle;
			}

			/// <summary>
			/// Frees the class global reference before base disposal; zeroing the field makes a
			/// second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != global::System.IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = global::System.IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle is validated before the base constructor stores it, so an invalid object
			/// never becomes a wrapper.
			/// </summary>
			public IListenerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Takes a local reference to the object's class, promotes it to a global reference
				// that outlives this JNI frame, then deletes the local one.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Per-type delegate through which Java calls to onRootAdded reach managed code;
			/// created once and reused.
			/// </summary>
			static Delegate? cb_onRootAdded_Landroid_view_View_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the interface's Register attribute; it builds the delegate on
			/// first request and wraps the static handler with JNINativeWrapper for the JNI
			/// boundary.
			/// </summary>
			static Delegate GetOnRootAdded_Landroid_view_View_Handler ()
			{
				if (cb_onRootAdded_Landroid_view_View_ == null)
					cb_onRootAdded_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRootAdded_Landroid_view_View_);
				return cb_onRootAdded_Landroid_view_View_;
			}

			/// <summary>
			/// Java-to-managed path: finds the managed listener for the Java this and wraps the
			/// root without taking ownership, because both references belong to the Java caller;
			/// then it forwards the call.
			/// </summary>
			static void n_OnRootAdded_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_root)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var root = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_root, JniHandleOwnership.DoNotTransfer);
				__this.OnRootAdded (root);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onRootAdded_Landroid_view_View_;
			/// <summary>
			/// Managed-to-Java path: calls onRootAdded on the wrapped Java listener, using an ID
			/// resolved against class_ref on first use.
			/// </summary>
			public unsafe void OnRootAdded (global::Android.Views.View? root)
			{
				if (id_onRootAdded_Landroid_view_View_ == IntPtr.Zero)
					id_onRootAdded_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onRootAdded", "(Landroid/view/View;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (root);
				// A plain virtual CallVoidMethod, so the Java object's own implementation runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRootAdded_Landroid_view_View_, __args);
			}

			/// <summary>
			/// Delegate for onRootRemoved callbacks, built lazily like the one above.
			/// </summary>
			static Delegate? cb_onRootRemoved_Landroid_view_View_;
#pragma warning disable 0169
			static Delegate GetOnRootRemoved_Landroid_view_View_Handler ()
			{
				if (cb_onRootRemoved_Landroid_view_View_ == null)
					cb_onRootRemoved_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRootRemoved_Landroid_view_View_);
				return cb_onRootRemoved_Landroid_view_View_;
			}

			/// <summary>
			/// Mirrors the onRootAdded entry point: neither reference is owned, and the call is
			/// forwarded to OnRootRemoved.
			/// </summary>
			static void n_OnRootRemoved_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_root)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var root = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_root, JniHandleOwnership.DoNotTransfer);
				__this.OnRootRemoved (root);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onRootRemoved; zero until first use.
			/// </summary>
			IntPtr id_onRootRemoved_Landroid_view_View_;
			/// <summary>
			/// Calls onRootRemoved on the Java listener, resolving the ID once per instance.
			/// </summary>
			public unsafe void OnRootRemoved (global::Android.Views.View? root)
			{
				if (id_onRootRemoved_Landroid_view_View_ == IntPtr.Zero)
					id_onRootRemoved_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onRootRemoved", "(Landroid/view/View;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (root);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRootRemoved_Landroid_view_View_, __args);
			}

			/// <summary>
			/// Delegate for onRootsChanged callbacks, created on first request.
			/// </summary>
			static Delegate? cb_onRootsChanged_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetOnRootsChanged_Ljava_util_List_Handler ()
			{
				if (cb_onRootsChanged_Ljava_util_List_ == null)
					cb_onRootsChanged_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRootsChanged_Ljava_util_List_);
				return cb_onRootsChanged_Ljava_util_List_;
			}

			static void n_OnRootsChanged_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_roots)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming Java list as IList of View without taking ownership of the
				// caller's reference.
				var roots = global::Android.Runtime.JavaList<global::Android.Views.View>.FromJniHandle (native_roots, JniHandleOwnership.DoNotTransfer)!;
				__this.OnRootsChanged (roots);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onRootsChanged; zero until first use.
			/// </summary>
			IntPtr id_onRootsChanged_Ljava_util_List_;
			public unsafe void OnRootsChanged (global::System.Collections.Generic.IList<global::Android.Views.View?> roots)
			{
				if (id_onRootsChanged_Ljava_util_List_ == IntPtr.Zero)
					id_onRootsChanged_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onRootsChanged", "(Ljava/util/List;)V");
				// Converts the managed list into a local reference to a Java list, which is what
				// the JNI call needs as its argument.
				IntPtr native_roots = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (roots);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_roots);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRootsChanged_Ljava_util_List_, __args);
				// Frees the local list reference made above; without this, repeated calls would
				// pile up local references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_roots);
			}

			/// <summary>
			/// Member table for the Listener interface; method calls here use JNIEnv with
			/// class_ref, so this table serves the type check and the base-class hooks.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$Listener", typeof (IListenerInvoker));
			/// <summary>
			/// Handle of the interface class, used by Validate; it differs from the instance field
			/// class_ref, which holds the wrapped object's concrete class.
			/// </summary>
			static nint java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				// Reports the wrapped object's concrete class, not the interface, as the threshold
				// class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}



		/// <summary>
		/// Carries the possibly null root View from an onRootAdded callback to managed handlers.
		/// </summary>
		public class RootAddedEventArgs : global::System.EventArgs {

			public RootAddedEventArgs (global::Android.Views.View? root)
			{
				this.root = root;
			}

			global::Android.Views.View? root;
			public global::Android.Views.View? Root {
				get { return root; }
			}
		}

		/// <summary>
		/// Carries the possibly null root View from an onRootRemoved callback.
		/// </summary>
		public class RootRemovedEventArgs : global::System.EventArgs {

			public RootRemovedEventArgs (global::Android.Views.View? root)
			{
				this.root = root;
			}

			global::Android.Views.View? root;
			public global::Android.Views.View? Root {
				get { return root; }
			}
		}

		/// <summary>
		/// Holds the roots list exactly as received, without copying, so handlers see the same list
		/// object.
		/// </summary>
		public class RootsChangedEventArgs : global::System.EventArgs {

			public RootsChangedEventArgs (global::System.Collections.Generic.IList<global::Android.Views.View?> roots)
			{
				this.roots = roots;
			}

			global::System.Collections.Generic.IList<global::Android.Views.View?> roots;
			public global::System.Collections.Generic.IList<global::Android.Views.View?> Roots {
				get { return roots; }
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/interface[@name='Listener']"
		[global::Android.Runtime.Register ("mono/com/facebook/internal/logging/dumpsys/AndroidRootResolver_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Passed as sender to every handler; set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java side through the registered implementor class with its no-argument
			/// constructor and takes ownership of the local reference.
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/facebook/internal/logging/dumpsys/AndroidRootResolver_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Construction is completed before sender is stored, so sender is only set once
				// the Java object is fully made.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnRootAdded (global::Android.Views.View? root)
			{
				// Copies the handler to a local first, so an unsubscribe between the null check
				// and the call cannot cause a null invocation.
				var __h = OnRootAddedHandler;
				if (__h != null)
					__h (sender, new AndroidRootResolver.RootAddedEventArgs (root));
			}

			/// <summary>
			/// Same pattern: with no handler attached, the callback is dropped silently.
			/// </summary>
			public void OnRootRemoved (global::Android.Views.View? root)
			{
				var __h = OnRootRemovedHandler;
				if (__h != null)
					__h (sender, new AndroidRootResolver.RootRemovedEventArgs (root));
			}

			/// <summary>
			/// Passes the roots list through to handlers without copying it.
			/// </summary>
			public void OnRootsChanged (global::System.Collections.Generic.IList<global::Android.Views.View?> roots)
			{
				var __h = OnRootsChangedHandler;
				if (__h != null)
					__h (sender, new AndroidRootResolver.RootsChangedEventArgs (roots));
			}

#pragma warning disable 0649
			/// <summary>
			/// Public delegate fields, not events, so callers combine handlers into them directly;
			/// a callback whose field is null is ignored.
			/// </summary>
			public System.EventHandler<AndroidRootResolver.RootAddedEventArgs>? OnRootAddedHandler;
			public System.EventHandler<AndroidRootResolver.RootRemovedEventArgs>? OnRootRemovedHandler;
			public System.EventHandler<AndroidRootResolver.RootsChangedEventArgs>? OnRootsChangedHandler;
#pragma warning restore 0649

			/// <summary>
			/// True only when all three handler fields are null, so a caller can tell whether this
			/// implementor still forwards anything.
			/// </summary>
			internal static bool __IsEmpty (Com.Facebook.Internal.Logging.Dumpsys.AndroidRootResolver.IListenerImplementor value)
			{
				return value.OnRootAddedHandler == null && value.OnRootRemovedHandler == null && value.OnRootsChangedHandler == null;
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='Root']"
		[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$Root", DoNotGenerateAcw=true)]
		public sealed class Root : global::Java.Lang.Object {
			/// <summary>
			/// Member table for the nested Root class that pairs a view with its layout parameters.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/facebook/internal/logging/dumpsys/AndroidRootResolver$Root", typeof (AndroidRootResolver.Root));
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Root reference, such as an element read from ListActiveRoots.
			/// </summary>
			internal Root (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='Root']/constructor[@name='AndroidRootResolver.Root' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.WindowManager.LayoutParams']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/view/View;Landroid/view/WindowManager$LayoutParams;)V", "")]
			public unsafe Root (global::Android.Views.View? view, global::Android.Views.WindowManagerLayoutParams? param) : base (
				global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
															// As in the other constructors, an already bound
															// handle means no new Java object is created.
															if (Handle != global::System.IntPtr.Zero)
								return;
						
				try {
					
				const string __id = "(Landroid/view/View;Landroid/view/WindowManager$LayoutParams;)V";
					// Two slots in JNI signature order: the view first, then the layout params.
					var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					// A null view is sent as a Java null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((view == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					// A null param is sent as a Java null.
					__args [1] = new global::Java.Interop.JniArgumentValue ((param == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) param).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);

					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);



					// Gets the same two-argument array as the start call.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Both arguments are kept alive until construction ends, because their handles
					// were copied into the argument array above.
					global::System.GC.KeepAlive (view);
					global::System.GC.KeepAlive (param);
				}
			}

			/// <summary>
			/// Each read calls Java getParam() nonvirtually; nothing is cached, so every access is
			/// a JNI call and returns a newly owned wrapper reference.
			/// </summary>
			public unsafe global::Android.Views.WindowManagerLayoutParams? Param {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='Root']/method[@name='getParam' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getParam", "()Landroid/view/WindowManager$LayoutParams;", "")]
				get {
					const string __id = "getParam.()Landroid/view/WindowManager$LayoutParams;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Views.WindowManagerLayoutParams> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each read calls Java getView() and wraps the returned local reference; a null
			/// reference gives a null View.
			/// </summary>
			public unsafe global::Android.Views.View? View {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='AndroidRootResolver']/class[@name='Root']/method[@name='getView' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getView", "()Landroid/view/View;", "")]
				get {
					const string __id = "getView.()Landroid/view/View;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

		}
	}
}
#pragma warning restore 0169
