/*
 * Sets up the header, subheader and profile picture values for a support screen from the signed-in
 * user, all at construction time. The subheader shows the user's preferred email when one is set
 * and the account email otherwise. The profile picture URL comes from the user's thumbnail and can
 * be null, so a bundled default image name is kept alongside it for views to fall back on.
 */
#region Usings
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
#endregion

namespace Norrotec.Native.ViewModels
{
    public class SupportViewModel : BaseViewModel
    {
        #region Properties
        private string _headerText;
        private string _subheaderText;
        private string _profilePictureSourceUrl;
        private string _profileDefaultSource;

        /// <summary>
        /// Each property setter goes through the base SetProperty, so bound views get updated
        /// values.
        /// </summary>
        public string HeaderText
        {
            get { return _headerText; }
            set { SetProperty(ref _headerText, value); }
        }

        public string SubheaderText
        {
            get { return _subheaderText; }
            set { SetProperty(ref _subheaderText, value); }
        }

        public string ProfilePictureSourceUrl
        {
            get { return _profilePictureSourceUrl; }
            set { SetProperty(ref _profilePictureSourceUrl, value); }            
        }

        public string ProfileDefaultSource
        {
            get { return _profileDefaultSource; }
            set { SetProperty(ref _profileDefaultSource, value); }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// InitializeUI runs inside the constructor, so every property already has a value before a
        /// page binds to this view model.
        /// </summary>
        public SupportViewModel(INavigation navigation) : base("SupportViewModel", navigation, "Support")
        {
            // Set up our UI
            InitializeUI();
            AssignNavigationPages();
        }

        #endregion

        #region Methods
        private void InitializeUI()
        {
            ExecuteMethod(nameof(InitializeUI), () =>
            {
                HeaderText = API.Localize(I18NToken.MenuPage_HeaderText, "Support");
                string emailId = API.Application.CurrentUser.email_preferred;
                // The preferred address wins unless it is null or empty; for example, an
                // email_preferred of "" falls through to email.
                SubheaderText = !string.IsNullOrEmpty(emailId) ? emailId : API.Application.CurrentUser.email;
                ProfileDefaultSource = "default_profile.png";
                // The null-conditional access leaves the URL null when GetThumbnail returns null,
                // instead of throwing.
                ProfilePictureSourceUrl = API.Application.CurrentUser.GetThumbnail()?.url;
            });
        }

        private void AssignNavigationPages()
        {

        }
        #endregion
    }
}
