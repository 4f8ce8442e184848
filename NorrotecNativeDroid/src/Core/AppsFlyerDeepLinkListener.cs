/*
 * Receives AppsFlyer deep-link callbacks and turns them into the app's own DeepLinkResult, which
 * it passes to MainApp.ProcessDeepLink. The deep-link value is lowercased, and the click event's
 * parameters are checked for the two link kinds that need an extra id.
 */
using Com.Appsflyer.Deeplink;
using Norrotec.Native.Core;
using System;

namespace Norrotec.Native.Droid.Core
{
    public class AppsFlyerDeepLinkListener : Java.Lang.Object, IDeepLinkListener
    {
        public async void OnDeepLinking(DeepLinkResult result)
        {
            await CoreUtility.ExecuteMethodAsync(async () =>
            {

                // Without a deep-link value there is nothing to route, so the callback does
                // nothing.
                if (result?.DeepLink != null && result.DeepLink.DeepLinkValue != null)
                {
                    var request = new Norrotec.Native.Models.DeepLinkResult()
                    {
                        DeepLinkValue = result.DeepLink.DeepLinkValue.ToLower()
                    };

                    // When there is no click event, the id checks are skipped and the request goes
                    // on with only its value set.
                    if (result.DeepLink.ClickEvent != null)
                    {
                        // A referral link whose deep_link_sub1 is blank is dropped entirely rather
                        // than processed without a token.
                        if (request.DeepLinkValue == "referral")
                        {
                            var referralToken = result.DeepLink.ClickEvent.GetString("deep_link_sub1");
                            if (!String.IsNullOrWhiteSpace(referralToken))
                            {
                                request.ReferralToken = referralToken;
                            }
                            else
                                return;
                        }

                        // Likewise, a "rewardcard" link without a non-blank reward_id is not
                        // processed.
                        if (request.DeepLinkValue == "rewardcard")
                        {
                            var rewardId = result.DeepLink.ClickEvent.GetString("reward_id");
                            if (!String.IsNullOrWhiteSpace(rewardId))
                            {
                                request.RewardId = rewardId;
                            }
                            else
                                return;
                        }
                    }

                    await ((Xamarin.Forms.Application.Current as MainApp)?.ProcessDeepLink(request));
                }
            });
        }
    }
}
