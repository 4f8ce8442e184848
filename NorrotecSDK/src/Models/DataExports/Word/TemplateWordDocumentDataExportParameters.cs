/*
 * Extends the base Word export parameters with a template id, and also carries
 * mission_updated_utc, as the mission variant does.
 */
using System;

namespace Norrotec.SDK.Models.DataExports.Word
{
    public class TemplateWordDocumentDataExportParameters : WordDocumentDataExportParametersBase
    {
        public Guid template_id { get; set; }
        public DateTime mission_updated_utc { get; set; }
    }
}
