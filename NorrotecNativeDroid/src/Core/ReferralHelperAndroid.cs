/*
 * Creates an AppsFlyer invite link that carries a user's referral token, and reports the outcome
 * through Xamarin.Forms MessagingCenter. It is registered as a Forms dependency behind
 * IReferralHelper. Link generation is asynchronous: the method returns at once, and the listener
 * later sends either "ReferralLinkGenerationSuccess" with the URL or
 * "ReferralLinkGenerationError".
 */
using Norrotec.Native.App;
using Com.Appsflyer.Share;
using Xamarin.Forms;
using System.Net;
using Com.Appsflyer;
using Norrotec.Native.Core;

[assembly: Xamarin.Forms.Dependency(typeof(Norrotec.Native.Droid.Core.ReferralHelperAndroid))]

namespace Norrotec.Native.Droid.Core
{
    public class ReferralHelperAndroid : BaseClass, IReferralHelper
    {
        public ReferralHelperAndroid() : base("ReferralHelperAndroid")
        {
        }

        public void GenerateReferralLinkAndNotify(string referralToken)
        {
            ExecuteMethod(() =>
            {
                // The image URL, web deep link and title are URL-encoded before being added as
                // link parameters.
                string ogImageURL = WebUtility.UrlEncode(AppAssumptions.OG_IMAGE_URL);
                string webReferralDeeplink = WebUtility.UrlEncode(AppAssumptions.WEB_REFERRAL_DEEPLINK);
                string ogTitle = WebUtility.UrlEncode(API.Localize(I18NToken.Referrals_Og_Title, "Join Obvetix!"));
                LinkGenerator generator = ShareInviteHelper.GenerateInviteUrl(Android.App.Application.Context);
                generator.SetChannel("User_invite");
                generator.AddParameter("referral_token", referralToken);
                // deep_link_sub1 and deep_link_value "referral" are the same fields
                // AppsFlyerDeepLinkListener reads. A link opened from this invite therefore
                // reaches ProcessDeepLink with this token as its ReferralToken.
                generator.AddParameter("deep_link_sub1", referralToken);
                generator.AddParameter("deep_link_value", "referral");
                generator.AddParameter("af_dp", "obvetix://");
                generator.AddParameter("af_web_dp", webReferralDeeplink);
                generator.AddParameter("af_og_image", ogImageURL);
                generator.AddParameter("af_og_title", ogTitle);
                // A single space is passed as the description instead of an empty string.
                generator.AddParameter("af_og_description", " ");

                OneLinkResonseListener responseListener = new OneLinkResonseListener
                {
                    OnResponseRecieved = (url) =>
                    {
                        // A response counts as success only if it is non-blank and contains
                        // "onelink". Any other URL is reported as an error, just like the error
                        // callback.
                        if (!string.IsNullOrWhiteSpace(url) && url.Contains("onelink"))
                        {
                            MessagingCenter.Send<INorrotecApplication, string>(API.Application, "ReferralLinkGenerationSuccess", url);
                        }
                        else
                        {
                            MessagingCenter.Send<INorrotecApplication>(API.Application, "ReferralLinkGenerationError");
                        }
                    },
                    OnError = (url) =>
                    {
                        MessagingCenter.Send<INorrotecApplication>(API.Application, "ReferralLinkGenerationError");
                    }
                };
                generator.GenerateLink(Android.App.Application.Context, responseListener);
            });
        }
        
    }
}
