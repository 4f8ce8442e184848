/*
 * Wraps the promotion program routes to fetch one by id, search, create and update, each building
 * a RestRequestEx and returning the unawaited task from Sdk.ExecuteAsync. Find searches the plain
 * collection route with a keyword and optional creator or modifier filters instead of a parent id
 * in the path.
 */
using System.Threading.Tasks;

using Norrotec.SDK;
using Norrotec.SDK.Endpoints;
using Norrotec.SDK.Models;
using RestSharp;
using System;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints {
    public class PromotionProgramEndpoint : EndpointBase {
        public PromotionProgramEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<PromotionProgramInfo>> GetPromotionProgramAsync (Guid promotion_program_id) {

            var request = new RestRequestEx();

            request.Resource = "promotionprograms/{promotion_program_id}";
            request.AddUrlSegment("promotion_program_id", promotion_program_id.ToString ());

            return Sdk.ExecuteAsync<ItemResult<PromotionProgramInfo>>(request);
        }
        public Task<ListResult<PromotionProgramInfo>> Find (
        int skip=0,
        int take=10,
        string keyword="",
        string order_by="",
        bool descending=false,
        Guid? user_id_creator=null,
        Guid? user_id_modifier=null) {

            var request = new RestRequestEx();

            // The search uses the same collection route that CreatePromotionProgramAsync posts to;
            // only the method and the parameters differ.
            request.Resource = "promotionprograms";

            // Every filter is added whether or not it was set: an empty keyword goes out as an
            // empty value, and user_id_creator and user_id_modifier are passed as nullable Guids,
            // null when omitted.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("user_id_creator", user_id_creator);
            request.AddParameter("user_id_modifier", user_id_modifier);

            return Sdk.ExecuteAsync<ListResult<PromotionProgramInfo>>(request);
        }
        public Task<ItemResult<PromotionProgramInfo>> CreatePromotionProgramAsync (PromotionProgramInfo promotionprogram) {

            var request = new RestRequestEx(Method.POST);

            request.Resource = "promotionprograms";
            request.AddJsonBody(promotionprogram);

            return Sdk.ExecuteAsync<ItemResult<PromotionProgramInfo>>(request);
        }
        public Task<ItemResult<PromotionProgramInfo>> UpdatePromotionProgramAsync (Guid promotion_program_id, PromotionProgramInfo promotionprogram) {

            var request = new RestRequestEx(Method.PUT);

            request.Resource = "promotionprograms/{promotion_program_id}";
            request.AddUrlSegment("promotion_program_id", promotion_program_id.ToString ());
            // The path id and the JSON body are set separately and are not checked against each
            // other here.
            request.AddJsonBody(promotionprogram);

            return Sdk.ExecuteAsync<ItemResult<PromotionProgramInfo>>(request);
        }
}
}
