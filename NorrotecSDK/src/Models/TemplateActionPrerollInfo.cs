using System;
namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Information used to support the movement of preroll to the string library;
    /// technically, this is only used in server-to-server communication, but is
    /// made public for documentation purposes.
    /// </summary>
    public class TemplateActionPrerollInfo
    {
        /// <summary>
        /// Carries preroll content for one configuration action, either as an uploaded file or as
        /// body and instruction text.
        /// </summary>
        public TemplateActionPrerollInfo()
        {
        }
        
		public Guid template_configuration_action_id
		{
			get;
			set;
		}

        public UploadedFile preroll_upload
        {
            get;
            set;
        }

        public string preroll_body
        {
            get;
            set;
        }

        public string preroll_instruction
        {
            get;
            set;
        }
    }
}
