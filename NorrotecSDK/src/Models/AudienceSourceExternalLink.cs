/*
 * Wraps an ExternalLinkSettings object under the settings property.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class AudienceSourceExternalLink
    {
        public ExternalLinkSettings settings { get; set; }
    }
}
