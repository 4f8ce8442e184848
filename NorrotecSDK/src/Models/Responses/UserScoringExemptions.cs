/*
 * A user's active exemption system ids; the list starts empty, so it is not null unless
 * reassigned.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Responses
{
  // posted
  public class UserScoringExemptions
  {
    public UserScoringExemptions()
    {
      active_exemption_system_ids = new List<string>();
    }

    public System.Guid user_id { get; set; }

    public List<string> active_exemption_system_ids { get; set; }

  } // type
} // ns
