using System.Collections.Generic;
using Norrotec.SDK;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Stores extra survey settings
	/// </summary>
	public class ExternalCintSetting
	{

		/// <summary>
		/// Both lists start empty, never null. invalid_translations is left null until it is set.
		/// </summary>
		public ExternalCintSetting()
		{
			available_languages = new List<Language>();
			available_cint_countries = new List<CintCountry>();
		}

		/// <summary>
		/// List of all acceptable Languages
		/// </summary>
		public List<Language> available_languages { get; set; }

		/// <summary>
		/// List of all acceptable cint countries
		/// </summary>
		public List<CintCountry> available_cint_countries { get; set; }

		/// <summary>
		/// List of invalid translations
		/// </summary>
		public List<TemplateTranslationSlim> invalid_translations { get; set; }
	}
}
