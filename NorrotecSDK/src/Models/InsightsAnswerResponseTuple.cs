/*
 * Bundles one answer with its user, brand, action, profile and timing data, and keeps hash-set
 * lookups built from two id arrays. Assigning action_setting_ids or matched_user_attribution_ids
 * stores the array and at once rebuilds the matching set. Membership checks can then use the set
 * instead of scanning the array.
 */
using System.Collections.Generic;
using System;

namespace Norrotec.SDK.Models {

  public class InsightsAnswerResponseTuple {

    /// <summary>
    /// Both sets start empty, so lookups work even if the arrays are never assigned.
    /// </summary>
    public InsightsAnswerResponseTuple() {
      UserAttributionLookup = new HashSet<string>();
      ActionSettingsLookup = new HashSet<Guid>();
    }

    public virtual Guid answer_id { get; set; }
    public virtual Guid action_id { get; set; }
    public virtual Guid brand_id { get; set; }
    public virtual Guid user_id { get; set; }
    public virtual InsightsUserProfile user_profile { get; set; }
    public string[] grid_selections { get; set; }
    public virtual System.Nullable<System.DateTime> completed_utc { get; set; }
    public virtual System.Nullable<System.Guid> age_group_id { get; set; }
    public int user_age { get; set; }
    public virtual System.Nullable<System.Guid> monadic_variant_id { get; set; }
    public virtual System.Nullable<int> maxdiff_permutation_id { get; set; }
    public PipedActionResponse[] piped_answers { get; set; }
    public string[] action_setting_pair_ids { get; set; }
    Guid[] _action_setting_ids;
    public Guid[] action_setting_ids {
      get {
        return _action_setting_ids;
      }
      set {
        _action_setting_ids = value;
        PrepareActionSettingsForProcessing();
      }
    }

    Guid[] _matched_user_attribution_ids;
    public Guid[] matched_user_attribution_ids {
      get {
        return _matched_user_attribution_ids;
      }
      set {
        _matched_user_attribution_ids = value;
        PrepareAttributionsForProcessing();
      }
    }

    /// <summary>
    /// This method replaces the set with a new one: a null array leaves it empty, and duplicate ids
    /// collapse into one entry. Only the setter triggers a rebuild, so call this again after
    /// changing the array in place.
    /// </summary>
    public void PrepareActionSettingsForProcessing() {
      ActionSettingsLookup = new HashSet<Guid>();
      if(action_setting_ids != null) {
        foreach(Guid g in action_setting_ids) {
          ActionSettingsLookup.Add(g);
        }
      }
    }

    /// <summary>
    /// Keys are the lower-case, hyphenated string form of each id, so lookups must format ids the
    /// same way. The set is replaced, not cleared, so an old reference to it goes stale.
    /// </summary>
    public void PrepareAttributionsForProcessing() {
      UserAttributionLookup = new HashSet<string>();
      if(matched_user_attribution_ids != null) {
        foreach(Guid g in matched_user_attribution_ids) {
          UserAttributionLookup.Add(g.ToString().ToLower());
        }
      }
    }
    public HashSet<string> UserAttributionLookup { get; set; }

    public HashSet<Guid> ActionSettingsLookup { get; set; }

    public SpamSummary mission_response_spam_summary { get; set; }

  }
}
