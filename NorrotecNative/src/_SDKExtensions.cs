/*
 * Reads SDK user, asset and mission data: a tester check on entitlements, thumbnail selection from
 * an asset's thumbs dictionary, and a mission-kind test. GetThumbnail hands off to GetThumbData,
 * which itself handles a null asset, so a user without a profile photo yields null.
 */
using System;
using System.Linq;
using Norrotec.SDK.Models;

namespace Norrotec.Native
{
    public static class _SDKExtensions
    {
        #region User
        /// <summary>
        /// user must not be null, because entitlements is read directly. The match on "tester" is
        /// exact and case-sensitive.
        /// </summary>
        public static bool IsTester(this UserSlim user)
        {
            var result = false;
            var entitlements = user.entitlements;
            if (entitlements != null && entitlements.Length > 0 && entitlements.Contains("tester"))
            {
                result = true;
            }
            return result;
        }
        public static AssetThumbData GetThumbnail(this UserSlim user)
        {
            AssetThumbData result = null;
            if (user != null)
            {
                result = user.profile_photo.GetThumbData();
            }
                
            return result;
        }

        public static AssetThumbData GetThumbData(this AssetData asset)
        {
            AssetThumbData result = null;
            if (asset != null)
            {
                if (asset.thumbs != null && asset.thumbs.Count > 0)
                {

                    // A "member" key that holds null falls through to the first value in
                    // dictionary enumeration order, and that value can itself be null.
                    if (asset.thumbs.ContainsKey("member"))
                    {
                        result = asset.thumbs["member"];
                    }

                    if (result == null)
                    {
                        result = asset.thumbs.Values.FirstOrDefault();
                    }
                }
            }
            return result;
        }
        public static AssetThumbData GetThumbDataWide(this AssetData asset)
        {
            AssetThumbData result = null;
            if (asset != null)
            {
                if (asset.thumbs != null)
                {
                    // Widths are int? here, and the default comparer ranks null lowest, so thumbs
                    // without a size come last. Equal widths keep dictionary order because the
                    // sort is stable. Empty thumbs give null.
                    result = asset.thumbs.Values.OrderByDescending(x => x?.size?.width).FirstOrDefault();
                }
            }
            return result;
        }

        #endregion

        #region Mission

        /// <summary>
        /// These two kinds are the ones treated as multi-step. Any kind added later counts as
        /// single-step until it is listed here.
        /// </summary>
        public static bool IsMultiActionMission(this MissionKind missionKind)
        {
            if (missionKind == MissionKind.survey || missionKind == MissionKind.profiling_survey)
            {
                return true;
            }
            else {
                return false;
            }
        }

        #endregion
    }
}
