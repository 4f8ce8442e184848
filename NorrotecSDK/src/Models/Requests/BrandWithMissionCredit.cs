/*
 * Pairs a transaction grant id with a number of credits to assign.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class BrandWithMissionCredit
  {
    public System.Guid transaction_grant_id { get; set; }

    public int assign_credits { get; set; }

  } // type
} // ns
