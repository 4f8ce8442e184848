/*
 * Reasons for leaving the app; None is 0 and is the default.
 */
using Norrotec.SDK.Models;

namespace Norrotec.Native.Core
{
    public enum AppLeaveReason
    {
        None,
        NotificationSettings
    }
}
