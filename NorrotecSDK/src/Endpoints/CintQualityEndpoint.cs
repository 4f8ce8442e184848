using RestSharp;
using Norrotec.SDK.Models;
using RestSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Each method builds one request against a brand-scoped resource path and hands it to the
    /// shared SDK executor, which returns the task without awaiting it here.
    /// </summary>
    public class CintQualityEndpoint : EndpointBase
    {
        /// <summary>
        /// Register a cintquality workflow for reporting back data
        /// </summary>
        /// <param name="quality_request">Cint Quality data to report back</param>
        /// <returns>Cint Quality Info</returns>
        public Task<ItemResult<List<CintQuality>>> ReportBulk(Guid brand_id, CintQualityBulk quality_request)
        {
            // The whole quality batch goes in one JSON body, so a single call reports every entry
            // and the result comes back as one list.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "cintqualities/v2/{brand_id}/report_for_mission";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(quality_request);
            return Sdk.ExecuteAsync<ItemResult<List<CintQuality>>>(request);
        }

        /// <summary>
        /// This sends no body; the server is expected to read the uploaded spreadsheet data for the
        /// mission on its own side.
        /// </summary>
        public Task<ItemResult<List<CintQuality>>> ImportQualityFromExcelVerboseAsync(Guid brand_id, Guid mission_id)
        {
            // This uses plain RestRequest rather than RestRequestEx like every other call, so any
            // behaviour RestRequestEx adds does not apply to this request.
            var request = new RestRequest(Method.POST); //has to be post, because if frontend wants to add data in the popup window, we need to be able to take a bodied request
            request.Resource = "cintqualities/v2/{brand_id}/report_for_mission/{mission_id}/fromexcel";
            request.AddUrlSegment("mission_id", mission_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<List<CintQuality>>>(request);
        }
        /// <summary>
        /// Get cintquality by its mission
        /// </summary>
        /// <param name="mission_id">Mission identifier</param>
        /// <returns>Cint Quality Info</returns>
        public Task<ListResult<CintQuality>> GetForMission(Guid brand_id, Guid mission_id, int skip = 0, int take = 10)
        {
            var request = new RestRequestEx();
            request.Resource = "cintqualities/v2/get_for_mission/{brand_id}/{mission_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("mission_id", mission_id.ToString());
            // With the defaults, skip 0 and take 10 ask for the first ten records; skip 20 and
            // take 10 would ask for records 21 to 30.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            return Sdk.ExecuteAsync<ListResult<CintQuality>>(request);
        }

        /// <summary>
        /// Get cintquality by its brand
        /// </summary>
        /// <param name="brand_id">Brand identifier</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Cint Quality Info</returns>
        public Task<ListResult<CintQuality>> GetCintQualityByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx();
            request.Resource = "cintqualities/v2/{brand_id}/by_brand";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<CintQuality>>(request);
        }
        public CintQualityEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Retrieve a cintquality object.
        /// </summary>
        /// <param name="cint_quality_id">Identifier for the CintQuality</param>
        /// <returns>Cint Quality Info</returns>
        public Task<ItemResult<CintQualityInfo>> GetCintQualityAsync(Guid brand_id, Guid cint_quality_id)
        {
            // The single-record path sits under the same prefix as the create call, with the
            // record id as the last segment.
            var request = new RestRequestEx();
            request.Resource = "cintqualities/v2/{brand_id}/{cint_quality_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("cint_quality_id", cint_quality_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<CintQualityInfo>>(request);
        }

        /// <summary>
        /// Create a cintquality
        /// </summary>
        /// <param name="cintquality">Contains cint quality information</param>
        /// <returns>CintQuality Info</returns>
        public Task<ItemResult<CintQualityInfo>> CreateCintQualityAsync(Guid brand_id, CintQualityInfo cintquality)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "cintqualities/v2/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(cintquality);
            return Sdk.ExecuteAsync<ItemResult<CintQualityInfo>>(request);
        }

        /// <summary>
        /// Update a cintquality
        /// </summary>
        /// <param name="cint_quality_id">The identifier for the cintquality</param>
        /// <param name="cintquality">contains cint quality</param>
        /// <returns>CintQuality Info</returns>
        public Task<ItemResult<CintQualityInfo>> UpdateCintQualityAsync(Guid brand_id, Guid cint_quality_id, CintQualityInfo cintquality)
        {
            // Update and delete address the record by both brand and record id, so a record id
            // under the wrong brand will not match that path.
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "cintqualities/v2/{brand_id}/{cint_quality_id}";
            // The order of the two segment substitutions does not matter, because each one
            // replaces its own named placeholder.
            request.AddUrlSegment("cint_quality_id", cint_quality_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(cintquality);
            return Sdk.ExecuteAsync<ItemResult<CintQualityInfo>>(request);
        }
        /// <summary>
        /// Delete a cintquality
        /// </summary>
        /// <param name="cint_quality_id">The identifier for the cintquality</param>
        /// <returns>Action Result</returns>
        public Task<ActionResult> DeleteCintQualityAsync(Guid brand_id, Guid cint_quality_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "cintqualities/v2/{brand_id}/{cint_quality_id}";
            request.AddUrlSegment("cint_quality_id", cint_quality_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
