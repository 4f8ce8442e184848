/*
 * One token with its translated text for the language given by language_id.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class MissionTokenTranslationItem
    {
        public string token { get; set; }
        public string translation { get; set; }
        public Guid language_id { get; set; }

        public MissionTokenTranslationItem()
        {
        }
    }
}
