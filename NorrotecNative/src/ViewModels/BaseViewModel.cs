/*
 * Shared base for page view models. It holds the page's navigation and analytics screen name,
 * exposes localized dialog texts, and offers helpers for sign-out, screen tracking, building a
 * mobile login link, reading the stored user's API key, taking a photo and choosing a question
 * variant. Every method runs its body through ExecuteMethod or an ExecuteFunction variant from
 * BaseClass, under its own name. OnAppear is where the screen view gets recorded, so overrides
 * must call the base to keep tracking. GenerateMobileLoginUrl depends on GetUserApiKey.
 * ApplyMonadicVariants reads and writes a stored variant per mission, so a mission keeps the same
 * variant on later visits.
 */
using Norrotec.Native.Core;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Norrotec;
using Norrotec.Native.Core.Managers;
using Norrotec.Native.Core.AppPreferences;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Linq;

using System.Threading.Tasks;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.ViewModels
{
    public class BaseViewModel : BaseClass
    {
        /// <summary>
        /// trackPrefix goes to BaseClass. analyticsScreen is the exact name that TrackScreen later
        /// reports when the page appears.
        /// </summary>
        public BaseViewModel(string trackPrefix, INavigation navigation, string analyticsScreen)
            : base(trackPrefix)
        {
            Navigation = navigation;
            AnalyticsScreen = analyticsScreen;
        }

        /// <summary>
        /// Only subclasses can replace it. The derived pages pop themselves off this navigation
        /// stack.
        /// </summary>
        public INavigation Navigation
        {
            get;
            protected set;
        }

        public string AnalyticsScreen
        {
            get;
            protected set;
        }

        public bool AllowSensorOrentation
        {
            get;
            set;
        }

        /// <summary>
        /// Read from API.Application on every access and not cached here, so it reflects whatever
        /// config the application currently holds.
        /// </summary>
        public AppConfig UIConfig => API.Application.AppConfig;

        /// <summary>
        /// Each Text_ property calls API.Localize on every read, with its token and the English
        /// text as the default. Nothing is cached, so a binding re-read picks up the current
        /// lookup.
        /// </summary>
        public string Text_Mission_Lose_Changes => API.Localize(I18NToken.Mission_LoseChanges, "Any changes you made will be lost, are you sure you want to continue?");

        public string Text_Mission_Skip_Title => API.Localize(I18NToken.Mission_Skip_Title, "Permanently skip this question?");

        public string Text_Mission_Skip_Message => API.Localize(I18NToken.Mission_Skip_Message, "You will not be able to answer this question or gain points if you skip this");


        public string Text_General_Submit => API.Localize(I18NToken.General_Submit, "Submit");

        public string Text_General_Done => API.Localize(I18NToken.Generic_Done, "Done");

        public string Text_Generic_ErrorProcessing => API.Localize(I18NToken.Generic_ErrorProcessing, "Error Processing Request");

        public string Text_Generic_Confirm => API.Localize(I18NToken.Generic_Confirm, "Confirm");

        public string Text_Generic_Okay => API.Localize(I18NToken.Generic_Okay, "Okay");

        public string Text_Generic_Error => API.Localize(I18NToken.Generic_Error, "Error");

        public string Text_Generic_Error_Action_Title => API.Localize(I18NToken.Generic_Error_Action_Title, "Something went wrong");

        public string Text_Generic_Error_Action_Body => API.Localize(I18NToken.Generic_Error_Action_Body, "Try answering another question or check back more often to get new actions.");

        public string Text_Generic_GoBack => API.Localize(I18NToken.Generic_GoBack, "Go back");

        public string Text_Generic_TryAgain => API.Localize(I18NToken.Generic_TryAgain, "Try again");

        public string Text_Generic_YesCancel => API.Localize(I18NToken.Generic_YesCancel, "Yes, Cancel");

        public string Text_Mission_Survey_Close_Title => API.Localize(I18NToken.Mission_Survey_Close_Title, "You're about to close your survey");

        public string Text_Mission_Survey_Close_Body => API.Localize(I18NToken.Mission_Survey_Close_Body, "We will save your progress so that you can resume where you left off, but you will have to start this question over when you return.");

        public string Text_Form_Error_Title => API.Localize(I18NToken.Generic_Form_Error_Title, "Please complete required fields");

        public string Text_Form_Error_Body => API.Localize(I18NToken.Generic_Form_Error_Body, "Some information is missing. Please correct the noted errors before proceeding");

        /// <summary>
        /// Hook for the page's appearing. By default it only records the screen view through
        /// TrackScreen.
        /// </summary>
        public virtual void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                TrackScreen();
            });
        }

        /// <summary>
        /// Empty in the base. It exists so subclasses can override it with the same ExecuteMethod
        /// wrapping.
        /// </summary>
        public virtual void OnDisappear()
        {
            ExecuteMethod(nameof(OnDisappear), () =>
            {
            });
        }

        private Command _signoutCommand;
        /// <summary>
        /// Created on first read and then reused, so every binding to SignoutCommand shares one
        /// Command instance.
        /// </summary>
        public Command SignoutCommand => _signoutCommand ?? (_signoutCommand = new Command(Signout));

        /// <summary>
        /// Resets the review-prompt preferences so the next sign-in on this device starts from the
        /// first-prompt state: not rated, wants a prompt, first prompt unseen, no last prompt date.
        /// Both analytics events are sent before EndSession is called.
        /// </summary>
        protected virtual void Signout()
        {
            ExecuteMethod(nameof(Signout), () =>
            {
                AppPreferencesUtility.SetUserRatedApp(false);
                AppPreferencesUtility.SetUserWantReviewPrompt(true);
                AppPreferencesUtility.SetFirstReviewPomptSeen(false);
                AppPreferencesUtility.ResetLastReviewPromptDate();
                API.Analytics.TrackEvent("navigation", "tap", "sign out");
                API.SegmentAnalytics.TrackEvent("Signed Out", null);
                API.Application.EndSession(true, true);
            });

        }

        /// <summary>
        /// Passes AnalyticsScreen unchanged, so the screen name chosen in the constructor is the
        /// one reported.
        /// </summary>
        protected virtual void TrackScreen()
        {
            ExecuteMethod(nameof(TrackScreen), () =>
            {
                API.Analytics.TrackScreenView(AnalyticsScreen);
            });
        }

        /// <summary>
        /// Starts from the support verification URL and returns it unchanged unless both the login
        /// token and the API key are non-empty. With both present, a non-empty redirectTo selects
        /// the three-argument template (token, key, redirect); null or "" selects the two-argument
        /// template.
        /// </summary>
        protected Task<string> GenerateMobileLoginUrl(string redirectTo)
        {
            return ExecuteFunctionAsync(nameof(GenerateMobileLoginUrl), async () =>
            {
                var url = AppAssumptions.URL_SUPPORT_VERIFICATIONS;
                var token = await API.Application.GetLoginToken();
                var apiKey = GetUserApiKey();
                if (!string.IsNullOrEmpty(token) && !string.IsNullOrEmpty(apiKey))
                {
                    if (!string.IsNullOrEmpty(redirectTo))
                    {
                        url = string.Format(AppAssumptions.URL_MOBILE_LOGIN_TOKEN_APIKEY_REDIRECT, token, apiKey, redirectTo);
                    }
                    else
                    {
                        url = string.Format(AppAssumptions.URL_MOBILE_LOGIN_TOKEN_APIKEY, token, apiKey);
                    }
                }
                return url;
            });


        }

        /// <summary>
        /// Opens a database handle just for this read and disposes it through using. Returns the
        /// api_key of the stored user record.
        /// </summary>
        public string GetUserApiKey()
        {
            return ExecuteFunction(nameof(GetUserApiKey), () =>
            {
                using (var db = API.GetDatabase())
                {
                    return db.GetUser().api_key;
                }
            });
        }

        /// <summary>
        /// The media plugin is initialized before each capture. On Android the photo is capped at
        /// 1280 pixels on its larger side and rotated; on other platforms MaxWidthHeight is null.
        /// Metadata is kept, and the photo is not saved to the album.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(CameraDevice cameraDevice = CameraDevice.Rear)
        {
            return ExecuteFunctionAsync(nameof(TakePhotoAsync), async () =>
            {
                await CrossMedia.Current.Initialize();
                return await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    PhotoSize = Plugin.Media.Abstractions.PhotoSize.MaxWidthHeight,
                    MaxWidthHeight = Device.RuntimePlatform == Device.Android
                                      ? 1280
                                      : null,
                    RotateImage = Device.RuntimePlatform == Device.Android,
                    DefaultCamera = cameraDevice,
                    SaveMetaData = true,
                    SaveToAlbum = false
                });
            });
        }

        /// <summary>
        /// Mutates missionSlim in place. For a multiple-choice or open-ended first action with
        /// variants, it reuses the variant stored for the mission, or picks and stores a random
        /// one. It then copies that variant's question onto the action. Any other action kind, or
        /// an empty variant list, leaves monadic_variant_id null.
        /// </summary>
        protected void ApplyMonadicVariants(MissionSlimEx missionSlim)
        {
            ExecuteMethod(nameof(ApplyMonadicVariants), () =>
            {
                var firstAction = missionSlim.first_action;
                // Cleared first so that a first action with no variants carries no id left over
                // from an earlier call.
                missionSlim.monadic_variant_id = null;
                switch (missionSlim.first_action.action_kind)
                {
                    case ActionKind.multiplechoice:
                        if (firstAction.multiple_choice.variants != null &&
                            firstAction.multiple_choice.variants.Length > 0)
                        {
                            MonadicVariantMultipleChoiceConfig mcVariant = null;
                            using (var db = API.GetDatabase())
                            {
                                var monadicMC = db.GetMonadic(missionSlim.mission_id.ToString());
                                if (monadicMC != null && monadicMC.monadic_variant_id != null)
                                {
                                    // The stored id is a string, so variant ids are compared as
                                    // strings: a stored "42" matches a variant whose id is 42. If
                                    // the stored id is absent from the current variants, mcVariant
                                    // stays null and the random branch replaces the stored choice.
                                    mcVariant = firstAction.multiple_choice.variants.Where(v => v.monadic_variant_id.ToString() == monadicMC.monadic_variant_id).FirstOrDefault();
                                }
                                if (mcVariant == null) {
                                    // With no stored or matching choice, a random variant is picked and saved
                                    // right away. Later visits then take the branch above.
                                    mcVariant = firstAction.multiple_choice.variants.NextRandom();
                                    db.ReplaceMonadicVariant(missionSlim.mission_id.ToString(), mcVariant.monadic_variant_id.ToString());
                                }
                            }

                            missionSlim.monadic_variant_id = mcVariant.monadic_variant_id;
                            firstAction.multiple_choice.question = mcVariant.question;
                        }
                        break;
                    // Same flow as the multiple-choice case, applied to open_ended variants and
                    // the open-ended question.
                    case ActionKind.openended:
                        if (firstAction.open_ended.variants != null && firstAction.open_ended.variants.Length > 0)
                        {
                            MonadicVariantOpenEndedConfig oeVariant = null;
                            using (var db = API.GetDatabase())
                            {
                                var monadicOpen = db.GetMonadic(missionSlim.mission_id.ToString());
                                if (monadicOpen != null && monadicOpen.monadic_variant_id != null)
                                {
                                    oeVariant = firstAction.open_ended.variants.Where(v => v.monadic_variant_id.ToString() == monadicOpen.monadic_variant_id).FirstOrDefault();
                                }
                                if (oeVariant == null)
                                {
                                    oeVariant = firstAction.open_ended.variants.NextRandom();
                                    db.ReplaceMonadicVariant(missionSlim.mission_id.ToString(), oeVariant.monadic_variant_id.ToString());
                                }
                            }

                            missionSlim.monadic_variant_id = oeVariant.monadic_variant_id;
                            firstAction.open_ended.question = oeVariant.question;
                        }
                        break;
                }
                // Finds the mission-level variant with the chosen id. Only when it exists and its
                // preroll_kind isn't none do its preroll fields override the first action's.
                // Otherwise the action keeps its own preroll.
                var variant = missionSlim.monadic_variants?.FirstOrDefault(t => t.monadic_variant_id == missionSlim.monadic_variant_id);
                if (variant != null && variant.preroll_kind != PreRollKind.none)
                {
                    firstAction.preroll = variant.preroll;
                    firstAction.preroll_title = variant.name;
                    firstAction.preroll_body = variant.preroll_body;
                    firstAction.preroll_kind = variant.preroll_kind;
                    firstAction.preroll_instruction = variant.preroll_instruction;
                }
            });
        }
    }
}
