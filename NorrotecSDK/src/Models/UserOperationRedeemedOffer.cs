/*
 * UserOperationRedeemedOffer adds nothing to the fields of UserOperationRedeemedOfferInfo.
 */
namespace Norrotec.SDK.Models
{
    public class UserOperationRedeemedOffer : UserOperationRedeemedOfferInfo
    {
    }
}
