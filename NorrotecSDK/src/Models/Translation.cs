/*
 * Translation adds nothing to TranslationInfo. TranslationDictionary groups localized strings
 * under a culture and a name, and its constructor creates the map so a new instance starts with an
 * empty, non-null dictionary.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public class Translation : TranslationInfo
    {
    }

    public class TranslationDictionary
    {
        public TranslationDictionary()
        {
            Translations = new Dictionary<String, String>();
        }

        public String culture { get; set; }
        public String name { get; set; }
        public Dictionary<String, String> Translations { get; set; } // Primary text token : Localized Text

    }
}
