/*
 * Brand SSO settings: allowed domains held in one string and a ticket lifetime in days.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class SelfServiceSSORequest
  {
    public System.Guid brand_id { get; set; }

    public string allowed_domains { get; set; }

    public int ticket_expiration_in_days { get; set; }

  } // type
} // ns
