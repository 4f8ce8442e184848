/*
 * Wraps the tutorial-response REST resource: one action-response submission, plus reading,
 * listing, updating and deleting stored responses. Each method builds a single request,
 * substitutes Guid path placeholders, adds paging parameters or a JSON body, and returns the task
 * from Sdk.ExecuteAsync without awaiting it. No method in this class posts a TutorialResponseInfo
 * directly. The class keeps no state, so calls can come in any order.
 */
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class TutorialResponseEndpoint : EndpointBase
    {
        /// <summary>
        /// Posts an ActionResponseInput to tutorialresponses/respond. Unlike every other call here,
        /// the reply is a three-argument ItemResult of ActionSlim, UserSlim and ActionSubmitDetail.
        /// </summary>
        public Task<ItemResult<ActionSlim, UserSlim, ActionSubmitDetail>> RespondToActionAsync(ActionResponseInput input)
        {
            var q = new RestRequestEx(Method.POST);
            q.Resource = "tutorialresponses/respond";
            q.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<ActionSlim, UserSlim, ActionSubmitDetail>>(q);
        }

        public TutorialResponseEndpoint(NorrotecSDK api) :
            base(api)
        {
        }

        public Task<ItemResult<TutorialResponseInfo>> GetTutorialResponseAsync(Guid tutorial_response_id)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorialresponses/{tutorial_response_id}";
            q.AddUrlSegment("tutorial_response_id", tutorial_response_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<TutorialResponseInfo>>(q);
        }

        /// <summary>
        /// The three listing methods share one shape: a Guid filter in the path, with skip, take,
        /// order_by and descending added on every call. With the defaults they send skip 0, take
        /// 10, an empty order_by and descending false.
        /// </summary>
        public Task<ListResult<TutorialResponseInfo>> GetTutorialResponseByTutorialAsync(Guid tutorial_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorialresponses/by_tutorial/{tutorial_id}";
            q.AddUrlSegment("tutorial_id", tutorial_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TutorialResponseInfo>>(q);
        }

        /// <summary>
        /// The path segment is by_tutorialsetting as one word, while the argument and placeholder
        /// are tutorial_setting_id.
        /// </summary>
        public Task<ListResult<TutorialResponseInfo>> GetTutorialResponseByTutorialSettingAsync(Guid tutorial_setting_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorialresponses/by_tutorialsetting/{tutorial_setting_id}";
            q.AddUrlSegment("tutorial_setting_id", tutorial_setting_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TutorialResponseInfo>>(q);
        }

        public Task<ListResult<TutorialResponseInfo>> GetTutorialResponseByUserAsync(Guid user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var q = new RestRequestEx(Method.GET);
            q.Resource = "tutorialresponses/by_user/{user_id}";
            q.AddUrlSegment("user_id", user_id.ToString());
            q.AddParameter("skip", skip);
            q.AddParameter("take", take);
            q.AddParameter("order_by", order_by);
            q.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<TutorialResponseInfo>>(q);
        }

        /// <summary>
        /// The id in the path names the response; the full TutorialResponseInfo goes as the JSON
        /// body.
        /// </summary>
        public Task<ItemResult<TutorialResponseInfo>> UpdateTutorialResponseAsync(Guid tutorial_response_id, TutorialResponseInfo tutorialresponse)
        {
            var q = new RestRequestEx(Method.PUT);
            q.Resource = "tutorialresponses/{tutorial_response_id}";
            q.AddUrlSegment("tutorial_response_id", tutorial_response_id.ToString());
            q.AddJsonBody(tutorialresponse);
            return Sdk.ExecuteAsync<ItemResult<TutorialResponseInfo>>(q);
        }

        /// <summary>
        /// A DELETE with no body on the same path Update uses, returning an ActionResult instead of
        /// an item.
        /// </summary>
        public Task<ActionResult> DeleteTutorialResponseAsync(Guid tutorial_response_id)
        {
            var q = new RestRequestEx(Method.DELETE);
            q.Resource = "tutorialresponses/{tutorial_response_id}";
            q.AddUrlSegment("tutorial_response_id", tutorial_response_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(q);
        }
    }
}
