/*
 * DimensionConfig takes everything from DimensionConfigInfo and declares no members.
 */
namespace Norrotec.SDK.Models
{
	public class DimensionConfig : DimensionConfigInfo
	{
	}
}
