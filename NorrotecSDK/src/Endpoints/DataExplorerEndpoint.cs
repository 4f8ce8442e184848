using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Data Explorer endpoint used for accessing APIs for calling DataExplorer insight generation methods.
    /// </summary>
    public class DataExplorerEndpoint : EndpointBase
    {
        /// <summary>
        /// All four queue methods POST a JSON request to a brand-scoped v2 path and return a
        /// DataExportRequestSlim instead of the finished file.
        /// </summary>
        public DataExplorerEndpoint(NorrotecSDK api)
            : base(api) { }

        /// <summary>
        /// Queues the creation of a PPT for Data Explorer.
        /// </summary>
        /// <param name="brand_id">Brand that user needs to be a part of.</param>
        /// <param name="reportRequest">Parameters of the PPT to be created.</param>
        public Task<ItemResult<DataExportRequestSlim>> QueueDataExplorerPPTWithParameters(Guid brand_id, DataExplorerPowerPointReportRequest reportRequest)
        {
            // Queuing only starts the export; the returned item is then passed to
            // DataExportEndpoint.StatusAsync to follow it.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "data_explorer/v2/{brand_id}/queue/export_ppt"
            };

            request.AddUrlSegment("brand_id", brand_id.ToString());
            // The report parameters go in the body, while the brand comes only from the path.
            request.AddJsonBody(reportRequest);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Queues the creation of a PPT for a Survey, using Data Explorer.
        /// </summary>
        /// <param name="brand_id">Brand that user needs to be a part of.</param>
        /// <param name="reportRequest">Parameters of the PPT to be created.</param>
        public Task<ItemResult<DataExportRequestSlim>> QueueSurveyDataExplorerPPTWithParameters(Guid brand_id, DataExplorerSurveyPowerPointReportRequest reportRequest)
        {
            // The survey variant differs only in the "/survey" path segment and its request type.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "data_explorer/v2/{brand_id}/queue/survey/export_ppt"
            };

            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(reportRequest);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Queues the creation of an excel export for Data Explorer.
        /// </summary>
        /// <param name="brand_id">Brand that user needs to be a part of.</param>
        /// <param name="reportRequest">Parameters of the excel export to be created.</param>
        public Task<ItemResult<DataExportRequestSlim>> QueueDataExplorerExcel(Guid brand_id, DataExplorerExcelReportRequest reportRequest)
        {
            // The Excel export uses export_excel in place of export_ppt, with the same brand path.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "data_explorer/v2/{brand_id}/queue/export_excel"
            };

            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(reportRequest);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

        /// <summary>
        /// Queues the creation of an excel export for a Survey.
        /// Useful for the insights that are contained within a particular survey.
        /// </summary>
        /// <param name="brand_id">Brand that user needs to be a part of.</param>
        /// <param name="reportRequest">Parameters of the excel export to be created.</param>
        public Task<ItemResult<DataExportRequestSlim>> QueueSurveyDataExplorerExcel(Guid brand_id, DataExplorerSurveyExcelReportRequest reportRequest)
        {
            // The survey Excel export combines the "/survey" segment with export_excel.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "data_explorer/v2/{brand_id}/queue/survey/export_excel"
            };

            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(reportRequest);

            return Sdk.ExecuteAsync<ItemResult<DataExportRequestSlim>>(request);
        }

    }
}
