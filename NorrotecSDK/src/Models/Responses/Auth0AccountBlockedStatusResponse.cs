/*
 * Response that wraps a single Auth0 account blocked status value.
 */
namespace Norrotec.SDK.Models.Responses
{
    public class Auth0AccountBlockedStatusResponse
    {
        public Auth0AccountBlockedStatus Status { get; set; }
    }
}
