/*
 * Shows a face-verification error popup, giving the error type and retry callback to the view
 * model used as its binding context.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Modals.Verify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyFaceErrorPopup : PopupContentPage
    {
        /// <summary>
        /// The base receives this class's name as a string, taken with nameof so it follows a
        /// rename.
        /// </summary>
        public VerifyFaceErrorPopup(FaceVerifyErrorType errorType, Func<Task> tryAgain) : base($"{nameof(VerifyFaceErrorPopup)}")
        {
            InitializeComponent();
            
            BindingContext = new VerifyFaceErrorPopupViewModel(Navigation, errorType, tryAgain);
        }
    }
}
