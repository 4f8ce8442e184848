/*
 * Groups a template configuration's monadic variant setting with minimum, maximum and ideal
 * variant counts and the list of variant entries.
 */
namespace Norrotec.SDK.Models
{
    public class TemplateMonadicSetting
    {
        public TemplateMonadicSetting()
        {
        }

 

		public MonadicVariantSetting monadic_settings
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


        public MonadicVariantInfo[] monadic_variants
        {
            get;
            set;
        }
    }
}
