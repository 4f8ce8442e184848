/*
 * One onboarding page with an SVG source, a title and body text.
 */
using Norrotec.Native.Core;

namespace Norrotec.Native.Models.UI
{
    public class OnboardPageItem : PropertyClass
    {
        public string SvgSource { get; set; }
        public string TitleText { get; set; }
        public string BodyText { get; set; }

        /// <summary>
        /// Computed on each read: false when SvgSource is null or empty, true otherwise.
        /// </summary>
        public bool HasTopSVG
        {
            get
            {
                return !string.IsNullOrEmpty(SvgSource);
            }
        }
    }
}
