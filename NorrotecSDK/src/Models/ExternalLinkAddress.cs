namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Footer link entry. Entries with a higher priority are displayed higher on the screen.
	/// </summary>
	public class ExternalLinkAddress
	{
		/// <summary>
		/// The url to be opened
		/// </summary>
		public string url { get; set; }

		/// <summary>
		/// The title of the link
		/// </summary>
		public string title { get; set; }

		/// <summary>
		/// The priority in which the link will be displayed.  Higher values will appear higher on the screen
		/// </summary>
		public int priority { get; set; }
	}
}
