/*
 * Handles entry of a promo code. The bound AccessCode is checked for emptiness and then sent to
 * the SDK's incentive program. The outcome is reported to the user by an alert and to
 * SegmentAnalytics as an event. IsSubmitting is set for the duration of the SDK call and cleared
 * on every exit after it is set. Opening the screen records a "Promo Code" screen view.
 */
using Norrotec.Native.Core;
using System.Threading.Tasks;
using System.Collections.Generic;
using Xamarin.Forms;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.Native.Models.App;

namespace Norrotec.Native.ViewModels
{
    public class AccessCodeViewModel : BaseViewModel
    {
        #region Fields

        private string _accessCode;
        private bool _isSubmitting;
        protected Command _submitCommand;

        #endregion

        #region Properties

        public string Text_MustSupplyCode => API.Localize(I18NToken.AccessCode_MustSupply, "You must provide a code");
        public string Text_AccessCode_Submit => API.Localize(I18NToken.AccessCode_Apply, "Apply");
        public string Text_AccessCode_H1 => API.Localize(I18NToken.AccessCode_H1, "Have a Promo Code?");
        public string Text_AccessCode_H2 => API.Localize(I18NToken.AccessCode_H2, "Please enter it below");
        public string Text_AccessCode_Title => API.Localize(I18NToken.AccessCode_Title, "Promo Code");
        public string Text_AccessCode_Placeholder => API.Localize(I18NToken.AccessCode_Placeholder, "Enter your code");
        public string Text_AccessCode_DefaultMessage => API.Localize(I18NToken.AccessCode_DefaultMessage, "Code was successfully applied.");
        #endregion

        #region Public Properties

        /// <summary>
        /// The setters go through SetProperty so bindings are notified. AccessCode is not cleared
        /// after a successful submit.
        /// </summary>
        public string AccessCode
        {
            get => _accessCode;
            set => SetProperty(ref _accessCode, value);
        }

        public bool IsSubmitting
        {
            get => _isSubmitting;
            set => SetProperty(ref _isSubmitting, value);
        }
        #endregion

        #region Constructor
        public AccessCodeViewModel(INavigation navigation) : base(nameof(AccessCodeViewModel), navigation, "AccessCode")
        {
        }
        #endregion

        #region Commands

        /// <summary>
        /// Virtual and backed by a protected field so subclasses can supply their own command. The
        /// command parameter is ignored.
        /// </summary>
        public virtual Command SubmitCommand => _submitCommand ?? (_submitCommand = new Command(async (obj) => { await Submit(); }));

        public virtual Task Submit()
        {
            return ExecuteMethodOrSkipAsync(nameof(Submit), async () =>
            {
                // A null or empty code shows the must-supply alert and returns before IsSubmitting
                // is touched. A code made only of spaces passes and reaches the SDK.
                if (!IsInputValid(false))
                {
                    return;
                }

                try
                {
                    IsSubmitting = true;

                    // The code is passed through exactly as typed, with no trimming. Which branch
                    // runs depends only on result.IsSuccess().
                    var result = await API.Application.ExecuteSDK((sdk) => sdk.IncentiveProgram.ApplyCodeAsync(AccessCode));
                    if (result.IsSuccess())
                    {
                        API.SegmentAnalytics.TrackPromoCodeSubmitted(AccessCode);
                        API.Dialogs.Alert(result.GetMessage(Text_AccessCode_DefaultMessage));
                    }
                    else
                    {
                        IsSubmitting = false;
                        var data = new Dictionary<string, object>();
                        data.Add("promo_code", AccessCode);
                        // The event records both the backend's raw message and the text shown to
                        // the user, tagged with the backend as the error source.
                        data.Add("error_message", result.message);
                        data.Add("error_ui_message", result.GetMessage(Text_Generic_Error));
                        data.Add("error_source", ErrorSource.backend);
                        API.SegmentAnalytics.TrackEvent("Promo Code Error", data);
                        API.Dialogs.Alert(result.GetMessage(Text_Generic_Error), Text_Generic_Error, Text_Generic_Okay);
                    }
                }
                finally
                {
                    // Runs even if the SDK call or an alert throws, so the flag is cleared on
                    // every path. On failure it was already cleared once before the alert.
                    IsSubmitting = false;
                }
            });
        }

        /// <summary>
        /// Passing silent as true checks the code without showing an alert. Only false is passed in
        /// this file.
        /// </summary>
        protected bool IsInputValid(bool silent)
        {
            return ExecuteFunction(nameof(IsInputValid), () =>
            {
                if (string.IsNullOrEmpty(AccessCode))
                {
                    if (!silent)
                    {
                        API.Dialogs.Alert(Text_MustSupplyCode);
                    }
                    return false;
                }
                return true;

            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                // The base OnAppear runs first, then the screen view is tracked.
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Promo Code");
            });
        }
        #endregion
    }
}
