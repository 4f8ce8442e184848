/*
 * Holds one indexed piece of text together with the phrase it belongs to.
 */
namespace Norrotec.SDK.Models
{
    public class PhrasePart
    {
        public PhraseDetail phrase { get; set; }
        public int index { get; set; }
        public string text { get; set; }
    }
}
