/*
 * Changes folders for several trackers of one brand at once, listing folder ids to add and to
 * remove.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
  // posted
  public class TrackerFoldersInput
  {
    public System.Guid brand_id { get; set; }

    public System.Guid[] tracker_ids { get; set; }

    public System.Guid[] folders_to_add { get; set; }

    public System.Guid[] folders_to_remove { get; set; }

  } // type
} // ns
