/*
 * Adds static members to GamingPayload that call static Java methods of the same class. Two
 * getters each return a Java string converted to a managed string, and two loaders pass in either
 * a string or an Intent. Every call goes through the _members table declared with the class, and
 * each one returns only after the Java method has returned.
 */
using System;
using Android.Content;
using Android.Runtime;
using Xamarin.Facebook;

namespace Xamarin.Facebook.GamingServices
{
    public partial class GamingPayload
    {
        public unsafe static string GameRequestID {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingPayload']/method[@name='getGameRequestID' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getGameRequestID", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getGameRequestID.()Ljava/lang/String;";
                try {
                    // Static call with no arguments, so null is passed for the argument array and
                    // no instance is needed.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // TransferLocalRef lets GetString release the returned local reference after
                    // copying the characters, so no JNI reference outlives the getter.
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public unsafe static string Payload {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingPayload']/method[@name='getPayload' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getPayload", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getPayload.()Ljava/lang/String;";
                try {
                    // Same pattern as GameRequestID, but calling getPayload.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingPayload']/method[@name='loadPayloadFromCloudGame' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("loadPayloadFromCloudGame", "(Ljava/lang/String;)V", "")]
        public unsafe static void LoadPayloadFromCloudGame (string payloadString)
        {
            const string __id = "loadPayloadFromCloudGame.(Ljava/lang/String;)V";
            // The payload string becomes a Java local reference, and the finally block deletes it
            // even if the Java method throws.
            IntPtr native_payloadString = global::Android.Runtime.JNIEnv.NewString (payloadString);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // The single argument slot holds that string reference.
                __args [0] = new global::Java.Interop.JniArgumentValue (native_payloadString);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_payloadString);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.gamingservices']/class[@name='GamingPayload']/method[@name='loadPayloadFromIntent' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
        [global::Android.Runtime.Register ("loadPayloadFromIntent", "(Landroid/content/Intent;)V", "")]
        public unsafe static void LoadPayloadFromIntent (global::Android.Content.Intent intent)
        {
            const string __id = "loadPayloadFromIntent.(Landroid/content/Intent;)V";
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null intent is sent to Java as null; no managed check is made.
                __args [0] = new global::Java.Interop.JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                // Keeps the Intent wrapper reachable until Java returns, so its handle stays valid
                // during the call.
                global::System.GC.KeepAlive (intent);
            }
        }
    }
}
