/*
 * Saved-pipe settings: output limits and a filter engine that are nullable and so may be left
 * unset, plus arrays of answer ids to prioritize and saved pipe ids to exclude.
 */
using System;

namespace Norrotec.SDK.Models.Piping
{
  // posted
  public class SavedPipeSettings
  {
    public Nullable<int> output_limit_min { get; set; }

    public Nullable<int> output_limit_max { get; set; }

    public Nullable<Norrotec.SDK.Models.Piping.PipingFilterEngineKind> filter_engine_kind { get; set; }

    public System.Guid[] prioritized_answer_ids { get; set; }

    public System.Guid[] excluded_saved_pipe_ids { get; set; }

  } // type
} // ns
