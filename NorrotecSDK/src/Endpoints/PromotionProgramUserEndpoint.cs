/*
 * Wraps read-only promotion program user routes: fetch one link by its own id, or page through
 * links by promotion program or by user. Each method builds a RestRequestEx, fills the path
 * segment, adds skip, take, order_by and descending when it lists, and returns the unawaited task
 * from Sdk.ExecuteAsync.
 */
using System.Threading.Tasks;

using Norrotec.SDK;
using Norrotec.SDK.Endpoints;
using Norrotec.SDK.Models;
using RestSharp;
using System;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints {
    public class PromotionProgramUserEndpoint : EndpointBase {
        public PromotionProgramUserEndpoint(NorrotecSDK api) : base(api) { }

        public Task<ItemResult<PromotionProgramUserInfo>> GetPromotionProgramUserAsync (Guid promotion_program_user_id) {

            var request = new RestRequestEx();

            request.Resource = "promotionprogramusers/{promotion_program_user_id}";
            // The id is converted with Guid.ToString(), which gives the hyphenated form placed in
            // the path.
            request.AddUrlSegment("promotion_program_user_id", promotion_program_user_id.ToString ());

            return Sdk.ExecuteAsync<ItemResult<PromotionProgramUserInfo>>(request);
        }
        public Task<ListResult<PromotionProgramUserInfo>> GetPromotionProgramUserByPromotionProgramAsync (Guid promotion_program_id,
        int skip=0,
        int take=10,
        string order_by="",
        bool descending=false) {

            var request = new RestRequestEx();

            // The route spells by_promotionprogram while the placeholder is promotion_program_id;
            // AddUrlSegment matches only the placeholder name, not the route text.
            request.Resource = "promotionprogramusers/by_promotionprogram/{promotion_program_id}";
            request.AddUrlSegment("promotion_program_id", promotion_program_id.ToString ());

            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<PromotionProgramUserInfo>>(request);
        }
        public Task<ListResult<PromotionProgramUserInfo>> GetPromotionProgramUserByUserAsync (Guid user_id,
        int skip=0,
        int take=10,
        string order_by="",
        bool descending=false) {

            var request = new RestRequestEx();

            request.Resource = "promotionprogramusers/by_user/{user_id}";
            request.AddUrlSegment("user_id", user_id.ToString ());

            // The defaults match the by-promotion-program listing: skip 0, take 10, an empty
            // order_by and descending false are all sent.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);

            return Sdk.ExecuteAsync<ListResult<PromotionProgramUserInfo>>(request);
        }
}
}
