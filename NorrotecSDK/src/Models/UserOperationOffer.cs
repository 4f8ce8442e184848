/*
 * UserOperationOffer adds nothing to UserOperationOfferInfo, and the tuple pairs a UserProfile
 * with a UserSimple.
 */
using Newtonsoft.Json;
using RestSharp;

namespace Norrotec.SDK.Models
{
    public class UserOperationOffer : UserOperationOfferInfo
    {}

    public class UserOperationOfferSnapshotTuple
    {
        public UserProfile user_profile { get; set; }
        public UserSimple user_info { get; set; }
    }
}
