/*
 * Carries one search hit's highlight, anchor and transcript phrase lists. No member carries an
 * ignore setting, so null members are still serialized.
 */
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class SearchResult
    {
        public string highlight { get; set; }

        public System.Collections.Generic.List<PhrasePart> transcript_match { get; set; }

        public System.Collections.Generic.List<PhrasePart> transcript { get; set; }

        public string anchor { get; set; }

        public string highlightSeq { get; set; }
    }
}
