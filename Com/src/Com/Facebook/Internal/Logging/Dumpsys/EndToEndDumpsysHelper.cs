/*
 * Exposes to .NET a Java class and its Kotlin companion, each with a maybeDump call that takes a
 * prefix, a PrintWriter and a string array and returns a boolean. Both wrappers follow one
 * pattern. A static JniPeerMembers field names the Java class, and class lookups, constructors and
 * calls go through it. Constructors create a Java object only when no handle is attached yet. Each
 * call marshals its managed arguments into JNI values, invokes the Java method, frees the local
 * references it made, and keeps the managed arguments alive until the call returns. The outer
 * class calls maybeDump statically; the companion calls it on its own instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Internal.Logging.Dumpsys {
	/// <summary>
	///  public final class EndToEndDumpsysHelper(
	/// )
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/EndToEndDumpsysHelper", DoNotGenerateAcw=true)]
	public sealed class EndToEndDumpsysHelper : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle of this type, taken from _members, for code that needs the Java
		/// class reference itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the static _members makes the base Java.Lang.Object resolve fields and
			// methods against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base class which Java class and managed type
			// this binding stands for; both come from _members so they cannot disagree.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given JNI reference or leaves it with the caller.
		/// </summary>
		internal EndToEndDumpsysHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='EndToEndDumpsysHelper']/constructor[@name='EndToEndDumpsysHelper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EndToEndDumpsysHelper () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so a
			// second one must not be created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Allocates the Java object for the no-argument constructor signature, using this
			// object's runtime type.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The wrapper must hold the handle before FinishCreateInstance runs the Java
			// constructor on this object; TransferLocalRef gives the local reference to the
			// wrapper.
			SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Shared JNI metadata for the named Java class; the class handle, constructor and method
		/// calls above all resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/internal/logging/dumpsys/EndToEndDumpsysHelper", typeof (EndToEndDumpsysHelper));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='EndToEndDumpsysHelper']/method[@name='maybeDump' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.PrintWriter'] and parameter[3][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("maybeDump", "(Ljava/lang/String;Ljava/io/PrintWriter;[Ljava/lang/String;)Z", "")]
		public unsafe static bool MaybeDump (string? prefix, global::Java.IO.PrintWriter? writer, string[]? args)
		{
			// Managed strings and arrays have to be copied into new Java objects; these local
			// references are released in the finally block.
			IntPtr native_prefix = global::Android.Runtime.JNIEnv.NewString (prefix);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray (args);
			try {
				// Three JNI argument slots on the stack, in the order of the Java signature:
				// prefix, writer, args.
				global::Java.Interop.JniArgumentValue* __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [3];
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue (native_prefix);
				// A null writer is passed as a zero handle, which Java receives as null.
				__jniArgs [1] = new global::Java.Interop.JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
				__jniArgs [2] = new global::Java.Interop.JniArgumentValue (native_args);
				// The lookup key is the Java method name joined to its JNI signature; the trailing
				// Z return type maps to bool.
				return _members.StaticMethods.InvokeBooleanMethod ("maybeDump.(Ljava/lang/String;Ljava/io/PrintWriter;[Ljava/lang/String;)Z", __jniArgs);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_prefix);
				if (args is not null) {
					// Copies the Java array's elements back into the managed array, so any change
					// the Java side made is visible to the caller, then releases the Java array.
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				// Only raw handles were passed to Java, so writer and args must stay reachable
				// until the call has finished.
				GC.KeepAlive (writer);
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		///  public final class Companion(
		/// )
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='EndToEndDumpsysHelper']/class[@name='EndToEndDumpsysHelper.Companion']"
		[global::Android.Runtime.Register ("com/facebook/internal/logging/dumpsys/EndToEndDumpsysHelper$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle of the companion, resolved through its own _members rather than the
			/// outer class's.
			/// </summary>
			internal static new IntPtr class_ref {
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
			protected override IntPtr ThresholdClass {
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

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='EndToEndDumpsysHelper']/class[@name='EndToEndDumpsysHelper.Companion']/constructor[@name='EndToEndDumpsysHelper.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: an already attached Java object is kept and
				// no new one is created.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker goes to Java as a zero handle; the marker parameter is what
					// selects this constructor's JNI signature.
					__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __jniArgs);
					SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the same argument array that was used to
					// allocate the instance.
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __jniArgs);
				} finally {
					// The marker's handle was passed raw, so the managed marker is kept alive
					// until construction is done.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Companion metadata; the $ in the class name is JNI's form for a nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/internal/logging/dumpsys/EndToEndDumpsysHelper$Companion", typeof (Companion));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.internal.logging.dumpsys']/class[@name='EndToEndDumpsysHelper']/class[@name='EndToEndDumpsysHelper.Companion']/method[@name='maybeDump' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.PrintWriter'] and parameter[3][@type='java.lang.String[]']]"
			[global::Android.Runtime.Register ("maybeDump", "(Ljava/lang/String;Ljava/io/PrintWriter;[Ljava/lang/String;)Z", "")]
			public unsafe bool MaybeDump (string? prefix, global::Java.IO.PrintWriter? writer, string[]? args)
			{
				IntPtr native_prefix = global::Android.Runtime.JNIEnv.NewString (prefix);
				// As in the outer method, both Java copies are local references freed in the
				// finally block.
				IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray (args);
				try {
					global::Java.Interop.JniArgumentValue* __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [3];
					__jniArgs [0] = new global::Java.Interop.JniArgumentValue (native_prefix);
					__jniArgs [1] = new global::Java.Interop.JniArgumentValue ((writer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writer).Handle);
					__jniArgs [2] = new global::Java.Interop.JniArgumentValue (native_args);
					// Unlike the outer static call, this invokes maybeDump on this companion
					// instance without virtual dispatch, so the Java method of exactly this class
					// runs.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("maybeDump.(Ljava/lang/String;Ljava/io/PrintWriter;[Ljava/lang/String;)Z", this, __jniArgs);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_prefix);
					if (args is not null) {
						// Writes any changes the Java side made to the array back into the
						// caller's managed array before the Java copy is released.
						global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
					}
					GC.KeepAlive (writer);
					GC.KeepAlive (args);
				}
			}

		}
	}
}
