/*
 * Holds a mission's monadic settings, used by MissionInfo.monadic_settings; currently only a
 * rating count.
 */
namespace Norrotec.SDK.Models
{
public class MonadicVariantSetting
{
	/// <summary>
	/// No range check is made, so zero or negative values are kept as given.
	/// </summary>
	public int rating_count { get; set; }
}
}
