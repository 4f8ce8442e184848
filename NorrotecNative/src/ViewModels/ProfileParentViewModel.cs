/*
 * Drives a profile step that asks whether the user is a parent and, for one parenting option,
 * collects each child's gender and birth year. InitializeAsync loads the parenting options and the
 * pickers' sources, then copies any existing answers from UserProfile into the selections and
 * child rows. HasInitialized stays false until that restore finishes, so the restored selections
 * do not trigger the save logic in OnPropertyChanged. After that, picking a parenting option or a
 * child count rewrites ChildrenList and writes the answers back into UserProfile. ChildrenList
 * mixes ParentChildItem rows with an optional trailing ParentAddNewChildItem row, and ValidateForm
 * saves again before checking the selections and rows.
 */
namespace Norrotec.Native.ViewModels {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Norrotec.Native.Core;
    using Norrotec.Native.Models.UI;
    using Norrotec.SDK.Models;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Parenting = Norrotec.Native.Models.UI.Parenting;

    public class ProfileParentViewModel : BaseViewModel, IProfileContentViewModel {
        /// <summary>
        /// Oldest birth year ValidateBirthYear accepts: the year 120 years before construction.
        /// Children born earlier are rejected.
        /// </summary>
        private int _birthYearMin;

        private bool _hasParentError;
        private bool _hasChildrenError;
        private ObservableCollection<ChildItemBase> _childrenList;
        private bool _hasChildrenAtHome;
        private IList _childrenCountItemsSource;
        private string _selectedChildCount;
        private List<Parenting> _parentingItemsSource;
        private Parenting _selectedParenting;
        private Command<ParentChildItem> _removeChildCommand;
        private Command _addNewChildCommand;

        public ProfileParentViewModel(
            INavigation navigation,
            ProfileFormShellViewModel shellViewModel
        ) : base("ProfileParentViewModel", navigation, "Profile Parent") {

            var now = DateTime.Now;
            now = now.AddYears(-120);
            _birthYearMin = now.Year;
            _childrenList = new ObservableCollection<ChildItemBase>();
            // Every read and write of profile answers in this view model goes through the profile
            // taken from the shell here.
            this.UserProfile = shellViewModel.NewUserProfile;
        }

        #region Display Text
        public string Text_Title => API.Localize(I18NToken.Profile_Parenting_Title, "Are you a parent?");
        public string Text_Subtitle => API.Localize(I18NToken.Profile_Parenting_Subtitle, "This information is only used to match your details with parent-specific questions.");
        public string Text_Directions => API.Localize(I18NToken.Profile_Parenting_Directions, "Pick one:");
        public string Text_Children_Directions => API.Localize(I18NToken.Profile_Parenting_Children_Directions, "How many children do you have at home?");
        public string Text_Children_Gender => API.Localize(I18NToken.Profile_Parenting_Gender, "Gender");
        public string Text_Children_Birth_Year => API.Localize(I18NToken.Profile_Parenting_Birth_Year, "Birth Year");
        /// <summary>
        /// Format string whose {0} receives the 1-based child number, giving titles such as "Child
        /// 3".
        /// </summary>
        public string Text_Children_Child => API.Localize(I18NToken.Profile_Parenting_Child, "Child {0}");
        public string Text_BirthYear_Error => API.Localize(I18NToken.Profile_BirthYear_Error, "Please enter a valid year");
        public string Text_Add_Child => API.Localize(I18NToken.Profile_Parenting_Add_Child, "Add Child");
        public string Text_Male => API.Localize(I18NToken.App_Male, "Male");
        public string Text_Female => API.Localize(I18NToken.App_Female, "Female");
        #endregion Display Text

        public bool HasInitialized { get; private set; }
        public UserProfile UserProfile { get; private set; }

        public bool HasParentError {
            get => _hasParentError;
            set => SetProperty(ref _hasParentError, value);
        }

        public bool HasChildrenError {
            get => _hasChildrenError;
            set => SetProperty(ref _hasChildrenError, value);
        }

        public ObservableCollection<ChildItemBase> ChildrenList {
            get => _childrenList;
            set => SetProperty(ref _childrenList, value);
        }

        public bool HasChildrenAtHome {
            get => _hasChildrenAtHome;
            set => SetProperty(ref _hasChildrenAtHome, value);
        }

        public IList ChildrenCountItemsSource {
            get => _childrenCountItemsSource;
            set => SetProperty(ref _childrenCountItemsSource, value);
        }

        public string SelectedChildCount {
            get => _selectedChildCount;
            set => SetProperty(ref _selectedChildCount, value);
        }

        public List<Parenting> ParentingItemsSource {
            get => _parentingItemsSource;
            set => SetProperty(ref _parentingItemsSource, value);
        }

        public Parenting SelectedParenting {
            get => _selectedParenting;
            set => SetProperty(ref _selectedParenting, value);
        }

        public List<string> GenderOptionsList { get; set; }

        #region Relay Commands
        /// <summary>
        /// The command is created on first access and cached in the backing field.
        /// </summary>
        public Command<ParentChildItem> RemoveChildCommand => _removeChildCommand ?? (_removeChildCommand = new Command<ParentChildItem>((item) => RemoveChild(item)));
        /// <summary>
        /// Removes only the given row. Remaining rows keep their ChildNumber and TitleText, and
        /// SelectedChildCount and UserProfile are not changed here; UserProfile is rewritten the
        /// next time SaveParentAndChildrenProfileData runs.
        /// </summary>
        private void RemoveChild(ParentChildItem childItem) {
            ExecuteMethod(nameof(RemoveChild), () => {
                ChildrenList.Remove(childItem);
            });
        }

        public Command AddNewChildCommand => _addNewChildCommand ?? (_addNewChildCommand = new Command(AddNewChild));
        /// <summary>
        /// Appends one child row and keeps the add-button row last. With five children plus the
        /// button, the button is removed so Count is 5, the new row becomes "Child 6", and the
        /// button is re-added after it.
        /// </summary>
        private void AddNewChild() {
            ExecuteMethod(nameof(AddNewChild), () => {
                // Remove old 'Add' button item
                var addItem = ChildrenList.FirstOrDefault(ci => ci is ParentAddNewChildItem);
                if (addItem != null) {
                    ChildrenList.Remove(addItem);
                }

                // Add new ParentChildItem
                var index = ChildrenList.Count + 1;
                var newItem = new ParentChildItem {
                    BirthYearText = Text_Children_Birth_Year,
                    GenderItemsSource = GenderOptionsList,
                    TitleText = string.Format(Text_Children_Child, index),
                    GenderText = Text_Children_Gender,
                    ChildNumber = index,
                    CanDelete = index > AppAssumptions.MAX_CHILDREN_BEFORE_ALLOWING_DELETE,
                };
                // Rows created here get no BirthYearError text, unlike rows built from the profile
                // or from a count selection.
                ChildrenList.Add(newItem);

                // Add new 'Add' button
                ChildrenList.Add(new ParentAddNewChildItem());
            });
        }
        #endregion Relay Commands

        #region Lifecycle Methods
        /// <summary>
        /// The order of steps matters. The parenting options must be loaded before the Apply
        /// methods search them, and GenderOptionsList must exist before child rows take it as their
        /// GenderItemsSource. HasInitialized is set last so the restored selections skip the save
        /// handlers. Later calls return at once.
        /// </summary>
        public async Task InitializeAsync() {
            await ExecuteMethodAsync(nameof(InitializeAsync), async () => {
                if (HasInitialized) {
                    return;
                }

                await InitializeParentingItemSourceAsync();
                InitializeGenderOptions();
                InitializeChildCountItems();
                ApplyIncomingParentSelection();
                ApplyIncomingChildrenSelectionCount();
                ApplyIncomingChildrenDetails();

                HasInitialized = true;
                return;
            });
        }

        /// <summary>
        /// Reacts to change notifications for the two selections once initialization has finished.
        /// A null selection is ignored, so clearing a selection saves nothing.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "") {
            ExecuteMethod(nameof(OnPropertyChanged), () => {
                base.OnPropertyChanged(propertyName);

                if (propertyName == nameof(SelectedChildCount) && SelectedChildCount != null && HasInitialized) {
                    // Rebuilds the rows for the new count before saving, so the save sees the
                    // resized list.
                    OnChildrenCountSelected();

                    // Reset Errors
                    this.HasChildrenError = false;

                    // Save Children Count And Childrens Details
                    this.SaveParentAndChildrenProfileData();
                }

                if (propertyName == nameof(SelectedParenting) && SelectedParenting != null && HasInitialized) {
                    // OnParentingSelected updates HasChildrenAtHome before the save.
                    // SaveParentAndChildrenProfileData uses that flag to decide whether to keep or
                    // clear the child details.
                    OnParentingSelected();

                    // Reset Errors
                    this.HasParentError = false;

                    // Save Children Count And Childrens Details
                    this.SaveParentAndChildrenProfileData();
                }
            });
        }

        private Task InitializeParentingItemSourceAsync() {
            return ExecuteMethodAsync(nameof(InitializeParentingItemSourceAsync), async () => {
                var parentTypes = await API.Application.FetchParentingAsync(allowStale: true);
                // Options are shown in ascending priority order.
                parentTypes = parentTypes.OrderBy(t => t.priority).ToList();
                ParentingItemsSource = parentTypes;
            });
        }

        private void InitializeGenderOptions() {
            ExecuteMethod(nameof(InitializeGenderOptions), () => {
                var list = new List<string>();
                list.Add(this.Text_Female);
                list.Add(this.Text_Male);
                GenderOptionsList = list;
            });
        }

        private void InitializeChildCountItems() {
            ExecuteMethod(nameof(InitializeChildCountItems), () => {
                // The last entry may carry a "+" suffix. Both count parsers strip it before
                // converting to a number.
                ChildrenCountItemsSource = AppAssumptions.PROFILE_CHILD_SEGMENT_VALUES;
            });
        }

        private void ApplyIncomingParentSelection() {
            ExecuteMethod(nameof(ApplyIncomingParentSelection), () => {
                if (UserProfile != null) {
                    if (UserProfile.parenting_id.HasValue) {
                        // The profile's Guid is turned into text with Guid.ToString, which gives
                        // lowercase hyphenated form, and compared as a string. If no option
                        // matches, SelectedParenting becomes null.
                        SelectedParenting = ParentingItemsSource.FirstOrDefault(
                            t => t.parenting_id == UserProfile.parenting_id.ToString()
                        );
                    }
                }
            });
        }

        private void ApplyIncomingChildrenSelectionCount() {
            ExecuteMethod(nameof(ApplyIncomingChildrenSelectionCount), () => {
                if (UserProfile != null) {
                    if (UserProfile.parenting_id.HasValue) {
                        var parent = ParentingItemsSource.FirstOrDefault(
                            t => t.parenting_id == UserProfile.parenting_id.ToString()
                        );

                        if (parent == null) {
                            return;
                        }

                        // Only the option with priority 3 shows the children section, the same
                        // rule OnParentingSelected applies.
                        HasChildrenAtHome = (parent.priority == 3);

                        // Apply Correct Children Count
                        if (UserProfile.children_details != null) {
                            var count = UserProfile.children_details.Length;
                            var value = UserProfile.children_details.Length.ToString();

                            // The stored child count is mapped onto the picker values. If the last
                            // value were "5+", last would be 5: seven stored children select "5+",
                            // three select "3".
                            var last = int.Parse(AppAssumptions.PROFILE_CHILD_SEGMENT_VALUES.Last().Replace("+", ""));
                            if (count >= last) {
                                value = AppAssumptions.PROFILE_CHILD_SEGMENT_VALUES.Last();
                            }
                            SelectedChildCount = value;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Builds one row for each stored child and replaces ChildrenList in one assignment,
        /// because OnChildrenCountSelected is skipped during initialization.
        /// </summary>
        private void ApplyIncomingChildrenDetails() {
            ExecuteMethod(nameof(ApplyIncomingChildrenDetails), () => {
                if (UserProfile != null && UserProfile.children_details != null) {
                    var itemsList = new List<ChildItemBase>();
                    var length = UserProfile.children_details.Length;
                    for (var i = 0; i < length; i++) {
                        var index = (i + 1);
                        var newItem = new ParentChildItem {
                            BirthYearText = Text_Children_Birth_Year,
                            GenderItemsSource = GenderOptionsList,
                            TitleText = string.Format(Text_Children_Child, index),
                            GenderText = Text_Children_Gender,
                            ChildNumber = index,
                            CanDelete = index > AppAssumptions.MAX_CHILDREN_BEFORE_ALLOWING_DELETE,
                            BirthYearError = Text_BirthYear_Error,
                        };

                        // Apply Data
                        var data = UserProfile.children_details[i];

                        // A stored gender other than female is shown as Male.
                        var gender = Text_Male;
                        if (data.gender == Gender.female) {
                            gender = Text_Female;
                        }
                        newItem.SelectedGender = gender;

                        // Birth years are stored as a date, and only the year is shown. Children
                        // without a stored year get a row with no BirthYear.
                        if (data.birth_year_utc.HasValue) {
                            newItem.BirthYear = data.birth_year_utc.Value.Year;
                        }
                        itemsList.Add(newItem);
                    }

                    // The add-button row appears only when there are at least five children, the
                    // same threshold OnChildrenCountSelected uses.
                    if (length >= 5) {
                        itemsList.Add(new ParentAddNewChildItem());
                    }

                    ChildrenList = new ObservableCollection<ChildItemBase>(itemsList);
                }
            });
        }
        #endregion Lifecycle Methods

        #region Helpers
        /// <summary>
        /// Copies the chosen option's id and name into the profile and sets HasChildrenAtHome.
        /// Guid.Parse throws a FormatException if the option's id is not a GUID.
        /// </summary>
        private void OnParentingSelected() {
            ExecuteMethod(nameof(OnParentingSelected), () => {
                if (UserProfile != null) {
                    if (SelectedParenting != null) {
                        UserProfile.parenting_id = Guid.Parse(SelectedParenting.parenting_id);
                        UserProfile.parenting_name = SelectedParenting.parenting_name;

                        if (SelectedParenting.priority == 3) {
                            this.HasChildrenAtHome = true;
                        } else {
                            this.HasChildrenAtHome = false;
                        }
                    } else {
                        UserProfile.parenting_id = null;
                        UserProfile.parenting_name = null;
                    }
                }
            });
        }

        /// <summary>
        /// Resizes ChildrenList to the selected count and keeps existing rows in their positions.
        /// With two rows and a new count of "4", rows 1 and 2 are kept and "Child 3" and "Child 4"
        /// are created. Going from three rows to "1" keeps only the first row.
        /// </summary>
        private void OnChildrenCountSelected() {
            ExecuteMethod(nameof(OnChildrenCountSelected), () => {
                var currentList = ChildrenList.ToList();
                var newItemsList = new List<ChildItemBase>();

                if (currentList == null) {
                    currentList = new List<ChildItemBase>();
                }

                // Generate Items list
                var count = int.Parse(this.SelectedChildCount.Replace("+", ""));
                for (var i = 0; i < count; i++) {
                    if (currentList.Count > i) {
                        newItemsList.Add(currentList[i]);
                    } else {
                        var index = (i + 1);
                        var newItem = new ParentChildItem {
                            BirthYearText = Text_Children_Birth_Year,
                            GenderItemsSource = GenderOptionsList,
                            TitleText = string.Format(Text_Children_Child ?? "", index),
                            GenderText = Text_Children_Gender,
                            ChildNumber = index,
                            CanDelete = index > AppAssumptions.MAX_CHILDREN_BEFORE_ALLOWING_DELETE,
                            BirthYearError = Text_BirthYear_Error,
                        };
                        newItemsList.Add(newItem);
                    }
                }

                // Add new 'Add' button if needed
                if (count >= 5) {
                    newItemsList.Add(new ParentAddNewChildItem());
                }

                // A new collection is assigned rather than edited in place, so the change is
                // announced through the ChildrenList property.
                ChildrenList = new ObservableCollection<ChildItemBase>(newItemsList);
            });
        }

        /// <summary>
        /// Writes the parenting answers into UserProfile. When the children section is shown, only
        /// rows that pass GetValidChildrenItems are saved, and children_count counts those rows,
        /// not the selected count. Otherwise the child count and details are cleared and
        /// has_children is set to false.
        /// </summary>
        private void SaveParentAndChildrenProfileData() {
            ExecuteMethod(nameof(SaveParentAndChildrenProfileData), () => {
                if (UserProfile != null) {
                    var validList = GetValidChildrenItems();
                    if (validList != null && HasChildrenAtHome) {
                        var detailsList = new List<UserChild>();
                        foreach (var item in validList) {
                            detailsList.Add(new UserChild {
                                birth_year_utc = new DateTime(item.BirthYear.Value, 1, 1, 0, 0, 0, DateTimeKind.Utc),
                                gender = item.SelectedGender == Text_Female ? Gender.female : Gender.male,
                            });
                        }

                        UserProfile.children_count = validList.Count;
                        UserProfile.has_children = validList.Count > 0;
                        UserProfile.children_details = detailsList.ToArray();
                    } else {
                        UserProfile.children_count = null;
                        UserProfile.has_children = false;
                        UserProfile.children_details = null;
                    }
                }
            });
        }

        /// <summary>
        /// Uses the IsBirthYearValid flag as it was last set and does not re-run ValidateBirthYear.
        /// Rows with an empty gender are also dropped.
        /// </summary>
        private List<ParentChildItem> GetValidChildrenItems() {
            return ExecuteFunction(nameof(GetValidChildrenItems), () => {
                var validItemsList = ChildrenList.OfType<ParentChildItem>().ToList();
                // Walking backwards lets items be removed without skipping the element that
                // follows a removed one.
                for (var i = validItemsList.Count - 1; i >= 0; i--) {
                    var item = validItemsList[i];
                    if (!item.IsBirthYearValid || string.IsNullOrEmpty(item.SelectedGender)) {
                        validItemsList.Remove(item);
                    }
                }
                return validItemsList;
            });
        }

        /// <summary>
        /// A year is accepted when it lies between _birthYearMin and the current year, inclusive;
        /// an empty year also counts as valid. A year one past the current year fails, and so does
        /// a year 121 years back. The item's flags are set so the row can show or hide its error.
        /// </summary>
        protected bool ValidateBirthYear(ParentChildItem childItem) {
            return ExecuteFunction(nameof(ValidateBirthYear), () => {
                if (childItem.BirthYear != null) {
                    if (childItem.BirthYear <= DateTime.Now.Year && childItem.BirthYear >= _birthYearMin) {
                        childItem.IsBirthYearValid = true;
                        childItem.HasBirthYearError = false;
                        return true;
                    }
                    childItem.IsBirthYearValid = false;
                    childItem.HasBirthYearError = true;
                    return false;
                } else {
                    childItem.IsBirthYearValid = true;
                    childItem.HasBirthYearError = false;
                    return true;
                }
            });
        }

        /// <summary>
        /// Calling ValidateBirthYear inside the filter refreshes the error flags on every child row
        /// as a side effect. ToList makes sure every row is checked.
        /// </summary>
        private List<ParentChildItem> GetInvalidChildrenItems() {
            return ExecuteFunction(nameof(GetInvalidChildrenItems), () => {
                var invalid = ChildrenList.OfType<ParentChildItem>()
                    .Where(item => {
                        return !this.ValidateBirthYear(item) || string.IsNullOrEmpty(item.SelectedGender);
                    })
                    .ToList();
                return invalid;
            });
        }

        /// <summary>
        /// Returns true when no row is invalid, including when there are no child rows.
        /// </summary>
        private bool AreAllChildrenItemsValid() {
            return ExecuteFunction(nameof(AreAllChildrenItemsValid), () => {
                var invalidItems = GetInvalidChildrenItems();
                if (invalidItems != null && invalidItems.Count > 0) {
                    return false;
                } else {
                    return true;
                }
            });
        }

        /// <summary>
        /// Saves first, so the save uses each row's validity flags from before this pass refreshes
        /// them. Child rows are checked only when the parenting choice has priority 3, and a single
        /// alert covers every failure.
        /// </summary>
        public bool ValidateForm() {
            return ExecuteFunction(nameof(ValidateForm), () => {
                bool isValid = true;

                this.SaveParentAndChildrenProfileData();

                // Validate Parenting Select
                if (SelectedParenting != null) {
                    HasParentError = false;
                } else {
                    HasParentError = true;
                    isValid = false;
                }

                // Validate Children Items
                if (isValid) {
                    // This point is reached only when isValid is still true, which means
                    // SelectedParenting is not null.
                    if (SelectedParenting.priority == 3) {
                        HasChildrenError = !AreAllChildrenItemsValid();
                        isValid = !HasChildrenError;
                    }
                }

                if (!isValid) {
                    API.Dialogs.Alert(Text_Form_Error_Body, Text_Form_Error_Title);
                }
                return isValid;
            });
        }

        /// <summary>
        /// Runs the base appear handling and records a screen view each time the fragment appears.
        /// </summary>
        public void OnFragmentAppear() {
            ExecuteMethod(nameof(OnFragmentAppear), () => {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Profile: Parenting");
            });
        }
        #endregion Helpers
    }
}
