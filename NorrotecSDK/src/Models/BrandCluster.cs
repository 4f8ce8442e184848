/*
 * BrandCluster adds no members to BrandClusterInfo.
 */
namespace Norrotec.SDK.Models
{
    public class BrandCluster : BrandClusterInfo
    {
    }
}
