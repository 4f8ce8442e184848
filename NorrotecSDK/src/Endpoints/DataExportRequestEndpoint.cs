using Norrotec.SDK.Utility.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Class to expose DataExportRequestEndpoint specific API calls
    /// </summary>
	public class DataExportRequestEndpoint: EndpointBase
	{
		/// <summary>
		/// API call Find
		/// </summary>
		/// <param name="brand_id">The brand this is in</param>
        /// <param name="statuses"></param>
        /// <param name="skip">The generic skip take modifiers for segmenting your query</param>
		public Task<ListResult<DataExportRequestSlim>> FindAsync(Guid brand_id, DataExportStatus[] statuses, int skip=0,int take=10)
		{
			// The placeholder names in the resource template must match the AddUrlSegment names
			// exactly, or the braces are sent to the server unreplaced.
			var request=new RestRequestEx() {Resource="dataexportrequests/v2/{brand_id}"};
			request.AddUrlSegment("brand_id", brand_id.ToString()); 
			// Skip and take are sent as strings here, unlike the other Find methods, which pass
			// the ints and let RestSharp format them.
			request.AddParameter("skip", skip.ToString());
            request.AddParameter("take", take.ToString());
            // Adds the statuses through the SDK's own enum helper; how an empty or null array is
            // encoded is decided there, not here.
            request.AddEnumParameter("statuses", statuses);
            // The request is only built here; the SDK instance given to the constructor sends it
            // and parses the reply.
            return Sdk.ExecuteAsync<ListResult<DataExportRequestSlim>>(request);
        }

		/// <summary>
		/// API call GetDataExportRequest
		/// </summary>
		/// <param name="brand_id">The brand this is in</param>
		/// <param name="data_export_request_id">The ID of this data_export_request</param>
		public Task<ItemResult<DataExportRequestInfo>> GetDataExportRequestAsync(Guid brand_id, Guid data_export_request_id)
		{
			// Both Guids go into the path, so the brand and the request id must both be set for
			// the route to match.
			var request=new RestRequestEx() {Resource="dataexportrequests/v2/{brand_id}/{data_export_request_id}"};
			request.AddUrlSegment("brand_id", brand_id.ToString()); request.AddUrlSegment("data_export_request_id", data_export_request_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<DataExportRequestInfo>>(request);
		}

		/// <summary>
		/// API call CancelAsync
		/// </summary>
		/// <param name="brand_id">The brand this is in</param>
		/// <param name="data_export_request_id">The ID of this data_export_request</param>
		public Task<ListResult<DataExportRequestSlim>> CancelAsync(Guid brand_id, Guid data_export_request_id)
		{
			// The order of AddUrlSegment calls does not matter; each one replaces its placeholder
			// by name.
			var request=new RestRequestEx() {Resource="dataexportrequests/v2/{brand_id}/cancel/{data_export_request_id}",Method=RestSharp.Method.PUT};
			request.AddUrlSegment("data_export_request_id", data_export_request_id.ToString()); request.AddUrlSegment("brand_id", brand_id.ToString());
			// Cancel returns a list of slim requests rather than an ActionResult, so callers get
			// back a list, not just a success flag.
			return Sdk.ExecuteAsync<ListResult<DataExportRequestSlim>>(request);
		}

		/// <summary>
		/// API call ClearDownload
		/// </summary>
		/// <param name="brand_id">The brand this is in</param>
		/// <param name="input"></param>
		public Task<ActionResult> ClearDownloadAsync(Guid brand_id, DataExportRequestsClearInput input)
		{
			// Clearing uses POST with a JSON body, so the input object is serialized whole; a null
			// input gives a body with no fields.
			var request=new RestRequestEx() {Resource="dataexportrequests/v2/{brand_id}/clear",Method=RestSharp.Method.POST};
			request.AddUrlSegment("brand_id", brand_id.ToString()); request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// API call RetryDownload
		/// </summary>
		/// <param name="brand_id">The brand this is in</param>
		/// <param name="input"></param>
		public Task<ActionResult> RetryDownloadAsync(Guid brand_id, DataExportRequestRetryInput input)
		{
			// Retry follows the same shape as clear: brand in the path, the request details in the
			// JSON body.
			var request=new RestRequestEx() {Resource="dataexportrequests/v2/{brand_id}/retry",Method=RestSharp.Method.POST};
			request.AddUrlSegment("brand_id", brand_id.ToString()); request.AddJsonBody(input);
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// API call GetDownload
		/// </summary>
		/// <param name="brand_id">The brand this is in</param>
		/// <param name="data_export_request_id">The ID of this data_export_request</param>
		public Task<ItemResult<string>> GetDownloadAsync(Guid brand_id, Guid data_export_request_id)
		{
			// The download result is a string item, not file bytes; the caller fetches the content
			// with that string.
			var request=new RestRequestEx() {Resource="dataexportrequests/v2/{brand_id}/download/{data_export_request_id}"};
			request.AddUrlSegment("data_export_request_id", data_export_request_id.ToString()); request.AddUrlSegment("brand_id", brand_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<string>>(request);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="DataExportRequestEndpoint"/> class
        /// </summary>
        /// <param name="api"></param>
        public DataExportRequestEndpoint(NorrotecSDK api) : base (api)
		{
		}
	}
}
