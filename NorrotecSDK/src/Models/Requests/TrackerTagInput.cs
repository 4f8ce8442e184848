/*
 * Adds and removes brand tags across several trackers of one brand in a single input.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class TrackerTagInput
  {
    public System.Guid brand_id { get; set; }

    public System.Guid[] tracker_ids { get; set; }

    public System.Guid[] brand_tag_ids_add { get; set; }

    public System.Guid[] brand_tag_ids_remove { get; set; }

  } // type
} // ns
