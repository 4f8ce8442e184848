/*
 * Pairs one template configuration action id with the IDPair entries of configuration that are
 * recorded as missing for that action.
 */
using System;
namespace Norrotec.SDK.Models
{
    public class TemplateActionMissingData
    {
        public TemplateActionMissingData()
        {
        }

        public Guid template_configuration_action_id
        {
            get;
            set;
        }


        public IDPair[] missing_configuration
        {
            get;
            set;
        }
    }
}
