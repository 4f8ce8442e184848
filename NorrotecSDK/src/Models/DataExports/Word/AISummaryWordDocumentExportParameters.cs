/*
 * Word-export parameters that add an AI summary's mission and action ids to the base parameters.
 */
using System;

namespace Norrotec.SDK.Models.DataExports.Word
{
  // posted
  public class AISummaryWordDocumentExportParameters : WordDocumentDataExportParametersBase
  {
    public System.Guid mission_id { get; set; }

    public System.Guid action_id { get; set; }

  } // type
} // ns
