/*
 * Builds a Xamarin.Forms page for a face verification request: the face kind and optional
 * verification IDs go to a VerifyFaceRequestViewModel, which the XAML binds to.
 */
using System;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using Norrotec.SDK.Models;

namespace Norrotec.Native.Pages.Verify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyFaceRequestPage : BaseContentPage
    {
        /// <summary>
        /// A null verificationIDs is passed on to the view model as is.
        /// </summary>
        public VerifyFaceRequestPage(VisionVerificationKind faceKind, List<Guid> verificationIDs = null) : base("VerifyFaceRequestPage")
        {
            InitializeComponent();

            ViewModel = new VerifyFaceRequestViewModel(Navigation, faceKind, verificationIDs);
            // Set after InitializeComponent so the XAML bindings resolve against this view model.
            BindingContext = ViewModel;
        }

        #region ViewModel
        public VerifyFaceRequestViewModel ViewModel { get; set; }

        protected override void OnAppearing()
        {
            // Base appearing logic runs inside the inherited ExecuteMethod wrapper, labelled
            // "OnAppearing".
            ExecuteMethod("OnAppearing", () =>
            {
                base.OnAppearing();
            });
        }
        #endregion

    }
}
