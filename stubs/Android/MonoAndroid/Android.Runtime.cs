// Stands in for Mono.Android's Android.Runtime: JNI handle ownership, [GeneratedEnum] and the
// resource id fix-up that generated Resource classes call.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>On Android this remaps library resource ids to the app's; a single assembly here keeps its ids as written.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
