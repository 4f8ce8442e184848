/*
 * Request body for an external data export, holding a kind, a timestamp and parameters.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models.Requests
{
    public class ExternalExportRequest
    {
        public ExternalExportRequest() { }

        public DataExportKind export_kind { get; set; }

        public DateTime time_stamp { get; set; }

        public JObject parameters { get; set; }
    }

    /// <summary>
    /// This generic variant types its parameters as TParameters instead of JObject, and it shares
    /// no base class with the untyped form.
    /// </summary>
    public class ExternalExportRequest<TParameters>
    {
        public DataExportKind export_kind { get; set; }

        public DateTime time_stamp { get; set; }

        public TParameters parameters { get; set; }
    }
}
