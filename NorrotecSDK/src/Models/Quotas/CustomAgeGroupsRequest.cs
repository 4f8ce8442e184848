/*
 * Sends an age classification together with an array of age groups.
 */
namespace Norrotec.SDK.Models.Quotas
{
    public class CustomAgeGroupsRequest
    {
        public AgeClassification age_classification { get; set; }
        public AgeGroup[] age_groups { get; set; }
    }
}
