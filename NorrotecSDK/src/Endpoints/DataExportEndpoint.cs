using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Data-export endpoint used
    /// for accessing APIs related to data export.
    /// </summary>
    public class DataExportEndpoint : EndpointBase
    {
        /// <summary>
        /// Gets the status of a data export. The returned data export slim provides a link to the actual data export after the export has completed.
        /// </summary>
        public Task<ItemResult<DataExportSlim>> StatusAsync (Guid brand_id, Guid data_export_id)
        {
            // Polling this path is how a queued export is followed; the brand in the path must be
            // the one used when queuing.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "dataexports/v2/{brand_id}/status/{data_export_id}"
            };

            request.AddUrlSegment("brand_id", brand_id.ToString());
            // Both placeholders must be filled, or the literal braces remain in the path.
            request.AddUrlSegment("data_export_id", data_export_id.ToString());
            

            return Sdk.ExecuteAsync<ItemResult<DataExportSlim>>(request);
        }

        /// <summary>
        /// The constructor passes the SDK to the base class, which exposes it as Sdk to every
        /// method here.
        /// </summary>
        public DataExportEndpoint(NorrotecSDK api)
            : base(api) { }

        /// <summary>
        /// Retrieves the metadata for a completed data export.
        /// </summary>
        /// <param name="brand_id">Brand that user needs to be a part of.</param>
        /// <param name="data_export_id">The id of the data export.</param>
        public Task<ItemResult<DataExportInfo>> GetDataExportAsync(Guid brand_id, Guid data_export_id)
        {
            // This path has no "status" segment and returns the fuller DataExportInfo for an
            // export that has finished.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "dataexports/v2/{brand_id}/{data_export_id}"
            };

            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("data_export_id", data_export_id.ToString());


            return Sdk.ExecuteAsync<ItemResult<DataExportInfo>>(request);
        }
    }
}
