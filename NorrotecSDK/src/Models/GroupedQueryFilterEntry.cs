/*
 * Holds a named filter group with an exclude flag, inclusion and exclusion entry lists, and two
 * or-flags.
 */
using System.Collections.Generic;

namespace Norrotec.SDK.Models {
  public class GroupedQueryFilterEntry {

    /// <summary>
    /// Both lists start empty, so entries can be added without a null check.
    /// </summary>
    public GroupedQueryFilterEntry() {
      ExclusionEntries = new List<QueryFilterEntry>();
      InclusionEntries = new List<QueryFilterEntry>();
    }

    public string group_name { get; set; }
    public bool is_exclude { get; set; }
    public List<QueryFilterEntry> ExclusionEntries { get; set; }

    public bool inclusion_groups_is_or { get; set; }
    public bool inclusion_filters_is_or { get; set; }

    public List<QueryFilterEntry> InclusionEntries { get; set; }
  }

}
