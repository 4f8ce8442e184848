/*
 * Holds a free-text feedback comment plus four independent FeedbackRating values, one per named
 * aspect, all settable with no defaults.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class AIFeedbackInputRequest
    {
        public string feedback_text { get; set; }
        public FeedbackRating usefullness_rating { get; set; }
        public FeedbackRating target_audience_rating { get; set; }
        public FeedbackRating manually_comparision_rating { get; set; }
        public FeedbackRating logical_flow_rating { get; set; }
    }
}
