using System;
namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A translation for a template token. This is used during template translation
    /// on selected templates to allow fill-in-the-blanks blanks to be dynamically filled
    /// with locale-sensitive or language-sensitive replacements at survey delivery time.
    /// </summary>
    public class TemplateTokenTranslation
    {
        public TemplateTokenTranslation()
        {
        }        


		/// <summary>
		/// Matched against TemplateToken.token; value is the replacement for the given language.
		/// </summary>
		public string token
		{
			get;
			set;
		}


		public string value
		{
			get;
			set;
		}


		public Guid language_id
		{
			get;
			set;
		}
    }
}
