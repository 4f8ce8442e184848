/*
 * Address step of the profile form: it edits the same UserProfile reference that the shell exposes
 * as NewUserProfile. InitializeAsync runs once; it builds the state list with a placeholder entry
 * first, then fills the fields from the profile. Choosing a state keeps IsStateSelected and
 * HasStateError in step. ValidateForm marks every field touched and checks the validity flags. On
 * failure it shows an alert; on success it writes the fields back into UserProfile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Xamarin.Forms;

using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;

namespace Norrotec.Native.ViewModels
{
    public class ProfileAddressViewModel : BaseViewModel, IProfileContentViewModel
    {
        public ProfileAddressViewModel(INavigation navigation, ProfileFormShellViewModel shellViewModel)
        : base("ProfileAddressViewModel", navigation, Analytics.Screen_Profile_Address)
        {
            // Holds the shell's NewUserProfile object, so edits applied here are read from the
            // same instance the shell holds.
            UserProfile = shellViewModel.NewUserProfile;
        }

        #region System Variables

        public string Title => API.Localize(I18NToken.Profile_Address_Header, "Address");
        public string BodyOne => API.Localize(I18NToken.Profile_Address_Body_One, "This is the minimum info we need to send you actions. Please make sure it’s correct.");

        public string Text_AddressLine1Label => API.Localize(I18NToken.Profile_Address_Line1_Label, "Address Line 1*");
        public string Text_AddressLine1Placeholder => API.Localize(I18NToken.Profile_Address_Line1_Placeholder, "House #, Street");

        public string Text_AddressLine2Label => API.Localize(I18NToken.Profile_Address_Line2_Label, "Address Line 2");
        public string Text_AddressLine2Placeholder => API.Localize(I18NToken.Profile_Address_Line2_Placeholder, "Apt # (optional)");

        public string Text_CityLabel => API.Localize(I18NToken.Profile_Address_City_Label, "City*");
        public string Text_CityPlaceholder => API.Localize(I18NToken.Profile_Address_City_Placeholder, "City");

        public string Text_StateLabel => API.Localize(I18NToken.Profile_Address_State_Label, "State*");
        public string Text_StatePlaceholder => API.Localize(I18NToken.Profile_Address_State_Placeholder, "State");
        public string Text_StateError => API.Localize(I18NToken.Profile_Address_State_Error, "State* cannot be empty.");

        public string Text_ZipLabel => API.Localize(I18NToken.Profile_Address_Zip_Label, "Zip Code*");
        public string Text_ZipPlaceholder => API.Localize(I18NToken.Profile_Address_Zip_Placeholder, "Zip Code");

        public string Text_Select_State => API.Localize(I18NToken.Profile_Address_Select_State, "- Select State -");



        /// <summary>
        /// Set at the end of InitializeAsync so that repeated calls do not refetch states or
        /// overwrite fields the user has edited.
        /// </summary>
        public bool HasInitialized { get; private set; }
        /// <summary>
        /// Not assigned anywhere in this class; the constructor fills UserProfile instead.
        /// </summary>
        public UserProfile NewUserProfile { get; set; }
        public UserProfile UserProfile { get; set; }

        private BindingBase _stateDisplayItem;
        public BindingBase StateDisplayItem
        {
            get { return _stateDisplayItem; }
            set { SetProperty(ref _stateDisplayItem, value); }
        }

        private List<StateProvience> _stateSource;
        public List<StateProvience> StateSource
        {
            get { return _stateSource; }
            set { SetProperty(ref _stateSource, value); }
        }

        private string _addressLine1Text;
        public string AddressLine1Text
        {
            get { return _addressLine1Text; }
            set { SetProperty(ref _addressLine1Text, value); }
        }

        private bool _isAddressLine1Valid;
        public bool IsAddressLine1Valid
        {
            get { return _isAddressLine1Valid; }
            set { SetProperty(ref _isAddressLine1Valid, value); }
        }

        private bool _wasAddressTouched;
        public bool WasAddressTouched
        {
            get { return _wasAddressTouched; }
            set { SetProperty(ref _wasAddressTouched, value); }
        }

        private string _addressLine2Text;
        public string AddressLine2Text
        {
            get { return _addressLine2Text; }
            set { SetProperty(ref _addressLine2Text, value); }
        }

        private string _cityText;
        public string CityText
        {
            get { return _cityText; }
            set { SetProperty(ref _cityText, value); }
        }

        private bool _isCityValid;
        public bool IsCityValid
        {
            get { return _isCityValid; }
            set { SetProperty(ref _isCityValid, value); }
        }

        private bool _wasCityTouched;
        public bool WasCityTouched
        {
            get { return _wasCityTouched; }
            set { SetProperty(ref _wasCityTouched, value); }
        }

        private StateProvience _selectedState;
        public StateProvience SelectedState
        {
            get { return _selectedState; }
            set 
            {
                // The branch runs only when SetProperty reports a change. A null state or one with
                // an empty state_id, such as the "- Select State -" placeholder, counts as no
                // selection and turns the state error on.
                if (SetProperty(ref _selectedState, value))
                {
                    if (SelectedState != null && !string.IsNullOrEmpty(SelectedState.state_id))
                    {
                        IsStateSelected = true;
                    }
                    else
                    {
                        IsStateSelected = false;
                    }

                    ValidateStateSelection();
                }
            }
        }

        private bool _isStateSelected;
        public bool IsStateSelected
        {
            get { return _isStateSelected; }
            set { SetProperty(ref _isStateSelected, value); }
        }

        private bool _hasStateError;
        public bool HasStateError
        {
            get { return _hasStateError; }
            set { SetProperty(ref _hasStateError, value); }
        }

        private string _zipText;
        public string ZipText
        {
            get { return _zipText; }
            set { SetProperty(ref _zipText, value); }
        }

        private bool _isZipValid;
        public bool IsZipValid
        {
            get { return _isZipValid; }
            set { SetProperty(ref _isZipValid, value); }
        }

        private bool _wasZipTouched;
        public bool WasZipTouched
        {
            get { return _wasZipTouched; }
            set { SetProperty(ref _wasZipTouched, value); }
        }

        #endregion

        public Task InitializeAsync() => ExecuteMethodAsync(nameof(InitializeAsync), async () =>
        {
            if (HasInitialized)
            {
                return;
            }

            // The placeholder has an empty state_id so that picking it leaves IsStateSelected
            // false; it always sits at index 0 ahead of the fetched states.
            var states = new List<StateProvience>();
            states.Add(new StateProvience()
            {
                state_long = Text_Select_State,
                state_id = string.Empty
            });

            var stateList = await API.Application.FetchStatesAsync(true);
            states.AddRange(stateList);
            StateSource = states;
            // Tells the picker to show each state's state_long text.
            StateDisplayItem = new Binding("state_long");

            // Must run after StateSource is assigned, because SetAddress looks the profile's state
            // up in that list.
            SetAddress();

            HasInitialized = true;
        });

        public void SetAddress()
        {
            ExecuteMethod(nameof(SetAddress), () =>
            {
                if (UserProfile != null)
                {
                    AddressLine1Text = UserProfile.address1;
                    AddressLine2Text = UserProfile.address2;
                    CityText = UserProfile.city;
                    ZipText = UserProfile.zip_code;

                    // Matches on the string form of the profile's state_id; when nothing matches,
                    // FirstOrDefault yields null and the setter marks the state as not selected.
                    SelectedState = StateSource.FirstOrDefault(s => s.state_id == UserProfile.state_id.ToString());
                }
            });
        }

        /// <summary>
        /// Mirrors IsStateSelected into HasStateError: no selection means an error, a selection
        /// clears it.
        /// </summary>
        public void ValidateStateSelection()
        {
            ExecuteMethod(nameof(ValidateStateSelection), () =>
            {
                if (!IsStateSelected)
                {
                    HasStateError = true;
                }
                else
                {
                    HasStateError = false;
                }
            });
        }

        /// <summary>
        /// Copies the form fields into UserProfile. The state fields are replaced only when the
        /// selected id is not blank, so the placeholder keeps the profile's previous state.
        /// Guid.Parse requires state_id to be GUID text. SelectedState must be non-null here, and
        /// ValidateForm calls this only after IsStateSelected is true.
        /// </summary>
        public void ApplyAddressToUserProfile()
        {
            ExecuteMethod(nameof(ApplyAddressToUserProfile), () =>
            {
                UserProfile.address1 = AddressLine1Text;
                UserProfile.address2 = AddressLine2Text;
                UserProfile.city = CityText;
                if (!string.IsNullOrWhiteSpace(SelectedState.state_id))
                {
                    UserProfile.state_id = Guid.Parse(SelectedState.state_id);
                    UserProfile.state_short = SelectedState.state_short;
                }
                UserProfile.zip_code = ZipText;
            });
        }

        /// <summary>
        /// Every check runs without stopping early, so each error flag is refreshed in one pass.
        /// The Is*Valid flags for address, city and zip are read as they stand, because this method
        /// does not compute them. The result is true only when all four fields pass, and only then
        /// is the profile updated.
        /// </summary>
        public bool ValidateForm() => ExecuteFunction(nameof(ValidateForm), () =>
        {
            // Validation
            var didValidate = true;

            // Marking each field touched makes the form judge every field as though the user had
            // visited it, including untouched ones.
            WasAddressTouched = true;
            WasCityTouched = true;
            ValidateStateSelection();
            WasZipTouched = true;

            // Address
            if (!IsAddressLine1Valid)
            {
                didValidate = false;
            }

            // City
            if (!IsCityValid)
            {
                didValidate = false;
            }

            // State
            if (!IsStateSelected)
            {
                didValidate = false;
            }

            // Zip
            if (!IsZipValid)
            {
                didValidate = false;
            }

            // Show Error
            if (!didValidate)
            {
                API.Dialogs.Alert(Text_Form_Error_Body, Text_Form_Error_Title);
            }
            else
            {
                ApplyAddressToUserProfile();
            }

            return didValidate;
        });

        #region Events

        /// <summary>
        /// Runs the base appear logic, then records the address screen view with segment analytics.
        /// </summary>
        public void OnFragmentAppear()
        {
            ExecuteMethod(nameof(OnFragmentAppear), () =>
            {
                base.OnAppear();

                API.SegmentAnalytics.ScreenView("Profile: Address");
            }, null, false);
        }

        #endregion
    }
}
