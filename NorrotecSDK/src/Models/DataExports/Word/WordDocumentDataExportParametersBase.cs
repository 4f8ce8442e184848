/*
 * Holds the brand id, export version string and template URL that the mission and template export
 * parameter types inherit.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models.DataExports.Word
{
    public class WordDocumentDataExportParametersBase
    {
        public Guid brand_id { get; set; }
        public string export_version { get; set; }
        public string template_url { get; set; }    
    }
}
