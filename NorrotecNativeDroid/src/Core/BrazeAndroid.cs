/*
 * Implements the shared IBrazeAnalytics interface on Android by calling the Braze SDK. It is
 * registered as a Xamarin.Forms dependency so shared code can resolve it. Each method looks up the
 * Braze instance from the current activity's application context, and runs its work inside
 * BaseClass.ExecuteMethod.
 */
using Com.Braze;
using Com.Braze.Models.Outgoing;
using Plugin.CurrentActivity;
using Norrotec.Native.App;
using Norrotec.Native.Core;
using System;
using System.Collections.Generic;

[assembly: Xamarin.Forms.Dependency(typeof(Norrotec.Native.Droid.Core.BrazeAndroid))]

namespace Norrotec.Native.Droid.Core
{
    public class BrazeAndroid : BaseClass, IBrazeAnalytics
    {
        public BrazeAndroid() : base("BrazeAndroid")
        {

        }

        public void ChangeUser(string userId)
        {
            ExecuteMethod(() =>
            {
                Braze.GetInstance(CrossCurrentActivity.Current.AppContext).ChangeUser(userId);
            });
        }

        /// <summary>
        /// Braze properties are built as strings: each value is converted with ToString, so a
        /// number 5 is sent as "5". With null values, the event is logged with empty properties.
        /// </summary>
        public void LogCustomEvent(string eventName, Dictionary<string, object> values = null)
        {
            ExecuteMethod(() =>
            {
                BrazeProperties brazeProperties = new BrazeProperties();

                if (values != null)
                {
                    foreach (KeyValuePair<string, object> dictionary in values)
                    {
                        brazeProperties.AddProperty(dictionary.Key, dictionary.Value.ToString());
                    }
                }

                Braze.GetInstance(CrossCurrentActivity.Current.AppContext).LogCustomEvent(eventName, brazeProperties);
            });
        }

        /// <summary>
        /// Asks Braze to send queued data now rather than on its normal schedule.
        /// </summary>
        public void Flush()
        {
            ExecuteMethod(() =>
            {
                Braze.GetInstance(CrossCurrentActivity.Current.AppContext).RequestImmediateDataFlush();
            });
        }
    }
}
