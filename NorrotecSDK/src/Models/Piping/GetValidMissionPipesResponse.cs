/*
 * Response listing actions and saved pipes; both lists start empty, so callers can enumerate them
 * unless they are set to null.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Piping
{
  // posted
  public class GetValidMissionPipesResponse
  {
    public List<Norrotec.SDK.Models.Action> actions { get; set; } = new List<Norrotec.SDK.Models.Action>();

    public List<Norrotec.SDK.Models.SavedPipe> saved_pipes { get; set; } = new List<Norrotec.SDK.Models.SavedPipe>();

  } // type
} // ns
