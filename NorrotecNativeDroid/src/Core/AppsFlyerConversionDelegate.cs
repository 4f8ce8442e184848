/*
 * Turns the conversion data that the AppsFlyer SDK reports after install into an "Install
 * Attributed" analytics event sent through the app's Segment tracker. OnConversionDataSuccess
 * copies every attribution entry into a parameter dictionary, with light type conversion chosen by
 * key. It also groups the ad group, campaign name and media source into a nested "campaign"
 * dictionary. GetString turns each Java value into a .NET string, with null becoming an empty
 * string.
 */
using Android.Content;
using Com.Appsflyer;
using System;
using System.Collections.Generic;
using Norrotec.Native.Core;
using System.Globalization;

namespace Norrotec.Native.Droid.Core
{
    public class AppsFlyerConversionDelegate : Java.Lang.Object, IAppsFlyerConversionListener
    {
        Context _context;

        public AppsFlyerConversionDelegate(Context context)
        {
            _context = context;
        }

        public void OnAppOpenAttribution(IDictionary<string, string> p0)
        {

        }

        public void OnAttributionFailure(string p0)
        {

        }

        public void OnConversionDataFail(string p0)
        {

        }

        public void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> attributionData)
        {
            CoreUtility.ExecuteMethod(() =>
             {
                 Dictionary<string, object> campaign = new Dictionary<string, object>();

                 // A missing key leaves the out variable null, which GetString turns into "", so
                 // the campaign dictionary always holds all three entries.
                 attributionData.TryGetValue("adgroup", out var adGroup);
                 attributionData.TryGetValue("campaign", out var campaignName);
                 attributionData.TryGetValue("media_source", out var source);

                 campaign.Add("ad_group", GetString(adGroup));
                 campaign.Add("name", GetString(campaignName));
                 campaign.Add("source", GetString(source));


                 Dictionary<string, object> parms = new Dictionary<string, object>();
                 parms.Add("provider", "AppsFlyer");

                 foreach (var item in attributionData)
                 {
                     var sanitizedValue = GetString(item.Value);

                     // Any key beginning with "is" is treated as a flag: "true" or "True" gives
                     // true, while anything unparsable, such as "yes" or "", makes TryParse leave
                     // result false.
                     if (item.Key.StartsWith("is"))
                     {
                         Boolean.TryParse(sanitizedValue, out var result);
                         parms.Add(item.Key, result);
                     }
                     else if (item.Key == "install_time" || item.Key == "click_time")
                     {
                         // AssumeUniversal reads a time without a zone as UTC, so ToUniversalTime
                         // returns it unchanged rather than shifting it by the device offset. A
                         // value that fails to parse is kept as the raw string.
                         if (DateTime.TryParse(sanitizedValue, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var parsedTime))
                         {
                             var utc = parsedTime.ToUniversalTime();
                             parms.Add(item.Key, utc);
                         }
                         else
                         {
                             parms.Add(item.Key, sanitizedValue);
                         }
                     }
                     else
                     {
                         parms.Add(item.Key, sanitizedValue);
                     }
                 }

                 // These two raw keys were already copied into the nested campaign dictionary, so
                 // they are removed here. The indexer below then replaces the flat "campaign"
                 // string copied in the loop with that dictionary.
                 parms.Remove("media_source");
                 parms.Remove("adgroup");
                 parms["campaign"] = campaign;

                 (Xamarin.Forms.Application.Current as MainApp).SegmentAnalytics.TrackEvent("Install Attributed", parms);
             });
        }

        string GetString(Java.Lang.Object value)
        {
            return CoreUtility.ExecuteFunction(() => value == null ? "" : value.ToString());
        }
    }
}
