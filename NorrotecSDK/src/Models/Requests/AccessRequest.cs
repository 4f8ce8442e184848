/*
 * Asks for a named feature for a user in a brand; fields carries extra string key-value details
 * and stays null unless assigned.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class AccessRequest : SDKModel
  {
    public string feature_requested { get; set; }

    public System.Guid brand_id { get; set; }

    public System.Guid user_id { get; set; }

    public Dictionary<string, string> fields { get; set; }

  } // type
} // ns
