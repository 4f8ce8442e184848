/*
 * BlogStatus adds no members to BlogStatusInfo.
 */
namespace Norrotec.SDK.Models
{
    public class BlogStatus : BlogStatusInfo
    {
    }
}
