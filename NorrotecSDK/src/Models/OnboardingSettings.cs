/*
 * Wraps the onboarding brand list; the constructor starts it empty, so a freshly built instance
 * holds a list, not null.
 */
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public class OnboardingSettings
    {
        public OnboardingSettings()
        {
            onboarding_brands = new List<OnboardingBrand>() { };
        }

        public List<OnboardingBrand> onboarding_brands { get; set; }
    }
}
