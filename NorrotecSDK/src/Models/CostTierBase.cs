namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Base for cost tiers, carrying their action configs.
	/// </summary>
	public class CostTierBase : SDKModel
	{
		/// <summary>
		/// Gets or sets the config collection.
		/// </summary>
		public ActionConfig[] configs { get; set; }
	}
}
