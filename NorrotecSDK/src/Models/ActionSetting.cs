namespace Norrotec.SDK.Models
{
	/// <summary>
	/// GetValue goes through the obsolete value property, so callers get the value without the
	/// warning at their own call sites.
	/// </summary>
	public class ActionSetting : ActionSettingInfo
	{
		public ActionSetting()
		{
		}

		/// <summary>
		/// Get the value
		/// </summary>
		/// <returns>The value.</returns>
		public string GetValue() {
			return value;
		}
	}
}
