/*
 * Returns the age classification, the brand's age classification and the array of age groups.
 */
namespace Norrotec.SDK.Models.Quotas
{
    public class CustomAgeGroupsResponse
    {
        public AgeClassification age_classification { get; set; }
        public BrandAgeClassification brand_age_classification { get; set; }
        public AgeGroup[] age_groups { get; set; }
    }
}
