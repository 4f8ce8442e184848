/*
 * Carries a token list plus minimum, maximum and ideal variant counts, the same counts that
 * TemplateMonadicSetting holds.
 */
namespace Norrotec.SDK.Models
{
	public class TemplateSettings
    {
		    
		public TemplateToken[] tokens
		{
			get;
			set;
		}

		public int min_variants
		{
			get;
			set;
		}

		public int max_variants
		{
			get;
			set;
		}

        public int ideal_variants
        {
            get;
            set;
        }
		
    }
}
