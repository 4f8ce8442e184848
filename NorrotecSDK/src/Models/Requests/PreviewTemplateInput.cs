/*
 * Pairs TemplateToken values with TemplateConfigurationAction entries; both arrays are null until
 * set.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class PreviewTemplateInput
    {
        public TemplateToken[] tokens { get; set; }
        public TemplateConfigurationAction[] actions { get; set; }
    }
}
