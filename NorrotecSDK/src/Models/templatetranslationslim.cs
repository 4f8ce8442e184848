/*
 * Records one translation of a template configuration into a language: the virtual properties hold
 * ids and the submission time, the others the language's name and codes.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class TemplateTranslationSlim
	{
		public TemplateTranslationSlim()
		{
		}

		public virtual Guid template_translation_id { get; set; }
		public virtual Guid template_configuration_id { get; set; }
		public virtual Guid language_id { get; set; }
		public virtual DateTime submitted_utc { get; set; }
		public string language_name { get; set; }
		public string language_code_short { get; set; }
		public string language_code_long { get; set; }
	}
}
