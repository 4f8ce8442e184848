/*
 * Plain data holder for one brand entry in the onboarding settings: its id, a weight, platform
 * limitations and attribution strings.
 */
namespace Norrotec.SDK.Models
{
    public class OnboardingBrand
    {
        public virtual System.Guid onboarding_id { get; set; } // PK
        public virtual double weight { get; set; }
        public virtual PlatformLimitation[] platform_limitations { get; set; }
        public virtual string[] attributions { get; set; }

    }
}
