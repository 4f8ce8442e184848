namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This is a single template token; it can be found as a substitution
    /// during "fill in the blanks" query localization, as well as for translations
    /// that use strings within the query in populating the questions with specific
    /// dynamic content.
    /// </summary>
	public class TemplateToken
    {
		public string name
		{
			get;
			set;
		}

		public string sample
		{
			get;
			set;
		}

		/// <summary>
		/// Placeholder text that is matched and replaced; name and description are for display
		/// only.
		/// </summary>
		public string token
		{
			get;
			set;
		}

		public string description
		{
			get;
			set;
		}		

		public string value
		{
			get;
			set;
		}

		public int priority
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, so absent is kept distinct from zero.
		/// </summary>
		public int? count
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, so an unknown state is kept distinct from false.
		/// </summary>
		public bool? orphan
		{
			get;
			set;
		}

		public TemplateToken()
        {
		}

	}
}
