namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Define arbitrary data on the passed in user whose answers will be used to qualify them for "Prequalifications" subsequent to passing screeners in a survey.  Attributes are always boolean, and must be inserted into the passedInAttributes field as a comma-seperated list
	/// </summary>
	public class ExternalLinkAttribute
	{
		/// <summary>
		/// The name of the atttribute
		/// </summary>
		public string name {  get; set; }

		/// <summary>
		/// The value of the attribute.  Accepted values are 1 or 0 (true or false)
		/// </summary>
		public string value {  get; set; }
	}
}
