/*
 * Client for the visionverifications resource with three calls: get one record by id, list a
 * user's records page by page, and delete by id. This class offers no create or update. Each call
 * builds its own RestRequestEx and returns the task from Sdk.ExecuteAsync unawaited.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
    public class VisionVerificationEndpoint : EndpointBase
    {
        /// <summary>
        /// Forwards the SDK instance to EndpointBase.
        /// </summary>
        public VisionVerificationEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Gets a specified VisionVerification
        /// </summary>
        public Task<ItemResult<VisionVerificationInfo>> GetVisionVerificationAsync(Guid vision_verification_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "visionverifications/{vision_verification_id}";
            request.AddUrlSegment("vision_verification_id", vision_verification_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<VisionVerificationInfo>>(request);
        }

        /// <summary>
        /// Query all VisionVerifications by User
        /// </summary>
        public Task<ListResult<VisionVerificationInfo>> GetVisionVerificationByUserAsync(Guid user_id,int skip = 0,int take = 10,string order_by = "",bool descending = false)
        {
            RestRequestEx request = new RestRequestEx(Method.GET);
            
            request.Resource = "visionverifications/by_user/{user_id}";
            // The user id fills {user_id} in the path. skip 0 and take 10 ask for the first ten
            // records.
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip",skip);
            request.AddParameter("take",take);
            request.AddParameter("order_by",order_by);
            // descending is added even when false, and order_by even when empty.
            request.AddParameter("descending",descending);
            return Sdk.ExecuteAsync<ListResult<VisionVerificationInfo>>(request);
        }


        /// <summary>
        /// Delete VisionVerification.
        /// </summary>
        public Task<ActionResult> DeleteVisionVerificationAsync(Guid vision_verification_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "visionverifications/{vision_verification_id}";
            // The segment name must match {vision_verification_id}, and the call decodes into
            // ActionResult.
            request.AddUrlSegment("vision_verification_id",vision_verification_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

    }
}
