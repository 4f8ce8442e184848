/*
 * Shows a menu header whose text and profile image are set through bindable properties, one-way by
 * default. The image source is chosen in ApplyProfilePicture from three of those properties:
 * HasProfilePicture, ProfilePictureSource and ProfileDefaultSource. That choice runs once when the
 * view is built and again from OnPropertyChanged whenever one of those three properties changes,
 * so the image follows later bindings.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Menu
{
    public partial class MenuHeader : BaseContentView
    {
        public MenuHeader() : base(nameof(MenuHeader))
        {
            // This must run before ApplyProfilePicture, because it creates ProfileImage from the
            // XAML, and ApplyProfilePicture writes to that element.
            InitializeComponent();

            // Every property still holds its default here, so HasProfilePicture is false and the
            // image source is cleared until bindings set values.
            ApplyProfilePicture();
        }

        public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(MenuHeader), default(string), BindingMode.OneWay);

        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }


        public static readonly BindableProperty SubheaderTextProperty = BindableProperty.Create(nameof(SubheaderText), typeof(string), typeof(MenuHeader), default(string), BindingMode.OneWay);
        /// <summary>
        /// Acts as the gate for the image: while false, neither source string is used.
        /// </summary>
        public static readonly BindableProperty HasProfilePictureProperty = BindableProperty.Create(nameof(HasProfilePicture), typeof(bool), typeof(MenuHeader), default(bool), BindingMode.OneWay);
        public static readonly BindableProperty ProfilePictureSourceProperty = BindableProperty.Create(nameof(ProfilePictureSource), typeof(string), typeof(MenuHeader), default(string), BindingMode.OneWay);
        public static readonly BindableProperty ProfileDefaultSourceProperty = BindableProperty.Create(nameof(ProfileDefaultSource), typeof(string), typeof(MenuHeader), default(string), BindingMode.OneWay);

        public string SubheaderText
        {
            get => (string)GetValue(SubheaderTextProperty);
            set => SetValue(SubheaderTextProperty, value);
        }

        public bool HasProfilePicture
        {
            get => (bool)GetValue(HasProfilePictureProperty);
            set => SetValue(HasProfilePictureProperty, value);
        }

        public string ProfilePictureSource
        {
            get => (string)GetValue(ProfilePictureSourceProperty);
            set => SetValue(ProfilePictureSourceProperty, value);
        }

        public string ProfileDefaultSource
        {
            get => (string)GetValue(ProfileDefaultSourceProperty);
            set => SetValue(ProfileDefaultSourceProperty, value);
        }

        /// <summary>
        /// An empty or null ProfilePictureSource falls back to ProfileDefaultSource. For example,
        /// HasProfilePicture true with ProfilePictureSource "" shows ProfileDefaultSource, and
        /// HasProfilePicture false shows nothing.
        /// </summary>
        private void ApplyProfilePicture()
        {
            this.ExecuteMethod(nameof(ApplyProfilePicture), () =>
            {
                if (HasProfilePicture)
                {
                    if (!string.IsNullOrEmpty(ProfilePictureSource))
                    {
                        ProfileImage.Source = ProfilePictureSource;
                    }
                    else
                    {
                        ProfileImage.Source = ProfileDefaultSource;
                    }
                }
                else
                {
                    ProfileImage.Source = null;
                }
            });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                // The base call runs first so the normal property-change notification is raised
                // before the image is updated.
                base.OnPropertyChanged(propertyName);

                // Only the three picture properties re-run the selection; changes to HeaderText
                // and SubheaderText do not.
                if (propertyName == nameof(ProfilePictureSource) || propertyName == nameof(HasProfilePicture) || propertyName == nameof(ProfileDefaultSource))
                {
                    ApplyProfilePicture();
                }
            });
        }
    }
}
