/*
 * Plain data holder carrying an account's email, first and last name, token, status and user
 * identifier, all as strings.
 */
namespace Norrotec.Native.Models
{
    public class AppleAccount
    {
        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Token { get; set; }

        public string RealUserStatus { get; set; }

        public string UserId { get; set; }
    }
}
