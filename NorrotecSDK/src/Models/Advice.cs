using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Advice is an XML configuration that can be displayed in the builder to help administrators to build a mission more easily.
    /// </summary>
    public class Advice
    {
        /// <summary>
        /// Genreated identifier
        /// </summary>
        public Guid advice_id { set; get; }
        /// <summary>
        /// Importance of this advice
        /// </summary>
        public AdviceLevel advice_level { set; get; }
        /// <summary>
        /// Actively utilized as a grouping mechanism
        /// </summary>
        public string advice_category { set; get; }
        /// <summary>
        /// Has no doc comment of its own, unlike the other members.
        /// </summary>
        public string advice_token { set; get; }
        /// <summary>
        /// Technically HTML encoded, however encoding is discouraged as it is more difficult to update the advice text by non-technical individuals.<br />At present, the advice system supports the following tags: &lt;a&gt;, &lt;b&gt;, &lt;i&gt;, &lt;ol&gt;, &lt;ul&gt;, &lt;li&gt;, &lt;br /&gt;.
        /// </summary>
        public string advice_text { set; get; }
    }
}
