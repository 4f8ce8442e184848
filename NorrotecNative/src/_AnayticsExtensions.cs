/*
 * Analytics helpers: "Not Set" for empty strings, a local-time timestamp string, a snake_case
 * label for each question kind, and question events on INorrotecAnalytics. Every event uses
 * category "question" with an action name and, for most, a label joining the action_id and
 * ToTrackLabel. Each body is passed to CoreUtility.ExecuteFunction or ExecuteMethod with a label
 * prefixed by the class name, so the event helpers need a non-null action to build their labels.
 */
using Norrotec.Native.Core;
using Norrotec.SDK.Models;
using System;

namespace Norrotec.Native
{
    public static class _AnayticsExtensions
    {
        /// <summary>
        /// Both null and empty map to "Not Set", so analytics fields never carry a blank value.
        /// </summary>
        public static string ValueOrDefault(this string data)
           => CoreUtility.ExecuteFunction(nameof(_AnayticsExtensions) + ":" + "string" + "." + nameof(ValueOrDefault),
              () => string.IsNullOrEmpty(data) ? "Not Set" : data);

        public static string ToISOString(this DateTime date)
            => CoreUtility.ExecuteFunction(nameof(_AnayticsExtensions) + ":" + nameof(DateTime) + "." + nameof(ToISOString),
               () => date.ToLocalTime().ToString("yyyy-MM-ddTHH:mm:ss"));

        public static void TrackActionSkip(this APP.INorrotecAnalytics analytics, ActionSlim action)
           => CoreUtility.ExecuteMethod(nameof(_AnayticsExtensions) + ":" + nameof(APP.INorrotecAnalytics) + "." + nameof(TrackActionSkip),
              () => analytics.TrackEvent("question",
                  "skip",
                  $"question: {action.action_id} | {action.ToTrackLabel()}"));

        public static void TrackActionCancel(this APP.INorrotecAnalytics analytics, ActionSlim action)
           => CoreUtility.ExecuteMethod(nameof(_AnayticsExtensions) + ":" + nameof(APP.INorrotecAnalytics) + "." + nameof(TrackActionCancel),
              () => analytics.TrackEvent("question",
                  "close",
                  $"question: {action.action_id} | {action.ToTrackLabel()}"));

        public static void TrackActionSubmitSuccess(this APP.INorrotecAnalytics analytics, ActionSlim action)
           => CoreUtility.ExecuteMethod(nameof(_AnayticsExtensions) + ":" + nameof(APP.INorrotecAnalytics) + "." + nameof(TrackActionSubmitSuccess),
              () =>
              {
                  // A submit sends two events: "submit" with the question label, then a separate
                  // "success" with no label.
                  analytics.TrackEvent("question",
                                  "submit",
                                  $"question: {action.action_id} | {action.ToTrackLabel()}");

                  analytics.TrackEvent("question", "success");
              });

        public static void TrackActionError(this APP.INorrotecAnalytics analytics, ActionSlim action)
           => CoreUtility.ExecuteMethod(nameof(_AnayticsExtensions) + ":" + nameof(APP.INorrotecAnalytics) + "." + nameof(TrackActionError),
              () => analytics.TrackEvent("question",
                  "error",
                  $"question: {action.action_id} | {action.ToTrackLabel()}"));

        public static string ToTrackLabel(this ActionSlim action)
            => CoreUtility.ExecuteFunction(nameof(_AnayticsExtensions) + ":" + nameof(ActionSlim) + "." + nameof(ToTrackLabel), () =>
            {
                // Maps each kind to a snake_case label; multiple choice and grid read their nested
                // structures, so those must be present for those kinds.
                switch (action.action_kind)
                {
                    case ActionKind.openended:
                        return "open_ended";
                    case ActionKind.multiplechoice:
                        // Only a minimum above one counts as multi select; a minimum of 0 or 1 is
                        // labelled single select.
                        if (action.multiple_choice.min_choices > 1)
                            return "multiple_choice_multi_select";
                        return "multiple_choice_single_select";
                    case ActionKind.grid:
                        switch (action.grid.grid_kind)
                        {
                            case ActionStructureGridKind.scale:
                                return "grid_scale";
                            case ActionStructureGridKind.rank:
                                return "grid_rank";
                            // Any grid kind other than scale or rank is labelled "grid_open".
                            default:
                                return "grid_open";
                        }
                    case ActionKind.photoacquisition:
                        return "photo_acquisition";
                    default:
                        // Unlisted kinds fall back to the enum member's name.
                        return action.action_kind.ToString();
                }
            });
    }
}
