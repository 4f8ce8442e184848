namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A user as updated by an administrator.
    /// </summary>
    public class UserUpdateAdminInput
    {
    }
}
