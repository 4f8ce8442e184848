/*
 * Client for the tutorialresponseanswers resource: get, create, replace and delete one answer by
 * id, plus two paged lists, each filtered by a parent id. Each method builds its own
 * RestRequestEx, sets the resource path, substitutes ids into its {placeholders}, adds paging
 * parameters or a JSON body, and returns Sdk.ExecuteAsync's task unawaited. The lists filter
 * through a parent id in the path. Neither list takes a keyword, and there is no unfiltered
 * search.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class TutorialResponseAnswerEndpoint : EndpointBase
    {
        /// <summary>
        /// Hands the SDK instance to EndpointBase. Nothing else is stored.
        /// </summary>
        public TutorialResponseAnswerEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Gets a specified TutorialResponseAnswer
        /// </summary>
        public Task<ItemResult<TutorialResponseAnswerInfo>> GetTutorialResponseAnswerAsync(Guid tutorial_response_answer_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "tutorialresponseanswers/{tutorial_response_answer_id}";
            // The first argument of AddUrlSegment must equal the placeholder name in Resource, or
            // the id stays out of the path.
            request.AddUrlSegment("tutorial_response_answer_id", tutorial_response_answer_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TutorialResponseAnswerInfo>>(request);
        }

        /// <summary>
        /// Query all TutorialResponseAnswers by TutorialResponse
        /// </summary>
        public Task<ListResult<TutorialResponseAnswerInfo>> GetTutorialResponseAnswerByTutorialResponseAsync(Guid tutorial_response_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // The parent TutorialResponse id sits in the path after by_tutorialresponse. Paging is
            // carried by the skip and take parameters, 10 at a time by default.
            request.Resource = "tutorialresponseanswers/by_tutorialresponse/{tutorial_response_id}";
            request.AddUrlSegment("tutorial_response_id", tutorial_response_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            // order_by defaults to empty and descending to false. Both are added whether the
            // caller set them or not.
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<TutorialResponseAnswerInfo>>(request);
        }


        /// <summary>
        /// Query all TutorialResponseAnswers by TutorialSetting
        /// </summary>
        public Task<ListResult<TutorialResponseAnswerInfo>> GetTutorialResponseAnswerByTutorialSettingAsync(Guid tutorial_setting_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            // This has the same shape as the TutorialResponse listing, but the path filters by
            // TutorialSetting. Only the segment text and placeholder name differ, and the two must
            // be changed together.
            request.Resource = "tutorialresponseanswers/by_tutorialsetting/{tutorial_setting_id}";
            request.AddUrlSegment("tutorial_setting_id", tutorial_setting_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<TutorialResponseAnswerInfo>>(request);
        }


        /// <summary>
        /// Create a new TutorialResponseAnswer.
        /// </summary>
        public Task<ItemResult<TutorialResponseAnswerInfo>> CreateTutorialResponseAnswerAsync(TutorialResponseAnswerInfo tutorialresponseanswer)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "tutorialresponseanswers";
            // The whole answer object becomes the JSON body. No id goes in the path for a create.
            request.AddJsonBody(tutorialresponseanswer);
            return Sdk.ExecuteAsync<ItemResult<TutorialResponseAnswerInfo>>(request);
        }

        /// <summary>
        /// Update TutorialResponseAnswer.
        /// </summary>
        public Task<ItemResult<TutorialResponseAnswerInfo>> UpdateTutorialResponseAnswerAsync(Guid tutorial_response_answer_id, TutorialResponseAnswerInfo tutorialresponseanswer)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "tutorialresponseanswers/{tutorial_response_answer_id}";
            // The path id picks the answer to replace. The body carries the new field values.
            request.AddUrlSegment("tutorial_response_answer_id",tutorial_response_answer_id.ToString());
            request.AddJsonBody(tutorialresponseanswer);
            return Sdk.ExecuteAsync<ItemResult<TutorialResponseAnswerInfo>>(request);
        }

        /// <summary>
        /// Delete TutorialResponseAnswer.
        /// </summary>
        public Task<ActionResult> DeleteTutorialResponseAnswerAsync(Guid tutorial_response_answer_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "tutorialresponseanswers/{tutorial_response_answer_id}";
            request.AddUrlSegment("tutorial_response_answer_id",tutorial_response_answer_id.ToString());
            // The call decodes into ActionResult, so no answer object comes back.
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
