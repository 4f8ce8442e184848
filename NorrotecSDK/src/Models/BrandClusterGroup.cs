/*
 * BrandClusterGroup adds no members to BrandClusterGroupInfo.
 */
namespace Norrotec.SDK.Models
{
    public class BrandClusterGroup : BrandClusterGroupInfo
    {
    }
}
