/*
 * Abstract base for OAuth requests that holds the nonce, state, email, connection name and the
 * current, new and confirmation passwords as plain strings.
 */
namespace Norrotec.SDK.Models.Requests
{
    public abstract class OAuthRequestBase
    {
        public string nonce { get; set; }

        public string state { get; set; }

        public string email { get; set; }

        public string password_current { get; set; }

        public string password_new { get; set; }

        public string password_new_confirm { get; set; }

        public string auth0_connection_name { get; set; }
    }
}
