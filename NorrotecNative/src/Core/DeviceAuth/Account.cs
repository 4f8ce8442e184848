/*
 * Data record holding a user name, device token and realm key.
 */
namespace Norrotec.Native.Core.DeviceAuth
{
    public class Account
    {
        public Account()
        {
        }

        public string user_name { get; set; }
        public string device_token { get; set; }
        public string realm_key { get; set; }


    }
}
