/*
 * Extends the base Word export parameters with a mission id and a mission_updated_utc timestamp.
 */
using System;

namespace Norrotec.SDK.Models.DataExports.Word
{
    public class MissionWordDocumentDataExportParameters : WordDocumentDataExportParametersBase
    {
        public Guid mission_id { get; set; }
        public DateTime mission_updated_utc { get; set; }
    }
}
