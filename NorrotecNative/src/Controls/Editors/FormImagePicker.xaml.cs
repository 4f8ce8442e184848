/*
 * Lets the user set a profile image, either by taking a photo with the camera or by picking one
 * from the device gallery through the Plugin.Media CrossMedia API. SelectImage, an event handler,
 * shows an action sheet labelled with the two strings localized in the constructor. It then calls
 * TakePhotoAsync or ChoosePhotoAsync by comparing the returned label. Either path shows the file
 * in imgProfile and stores its bytes in SelectedImageContent for bindings to read.
 */
using FFImageLoading.Forms;
using Plugin.Media;
using System;
using System.Threading.Tasks;
using Norrotec.Native.Elements;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormImagePicker : BaseContentView
    {
        /// <summary>
        /// These labels are kept in fields because the same strings are passed as action sheet
        /// buttons and later compared with the returned choice.
        /// </summary>
        string _take_photo;
        string _choose_image;

        public FormImagePicker() : base("FormImagePicker")
        {
            InitializeComponent();
            // API must be assigned before the Localize calls below, which read it.
            API = new NorrotecAPI();
            _take_photo = API.Localize(I18NToken.ImagePicker_Take_Photo, "Take Photo");
            _choose_image = API.Localize(I18NToken.ImagePicker_Choose_Image, "Choose Image");
        }

        public NorrotecAPI API { get; protected set; }

        public static readonly BindableProperty ProfileTitleProperty =
            BindableProperty.Create(nameof(ProfileTitle), typeof(string), typeof(FormImagePicker), string.Empty, BindingMode.OneWay);

        public string ProfileTitle
        {
            get { return (string)GetValue(ProfileTitleProperty); }
            set { SetValue(ProfileTitleProperty, value); }
        }

        public static readonly BindableProperty ProfileImageUrlProperty =
            BindableProperty.Create(nameof(ProfileImageUrl), typeof(string), typeof(FormImagePicker), string.Empty, BindingMode.OneWay);

        public string ProfileImageUrl
        {
            // When the bound value is null or empty, a bundled default image name is returned
            // instead. The stored value stays empty.
            get
            {
                var imageUrl = (string)GetValue(ProfileImageUrlProperty);

                if (string.IsNullOrEmpty(imageUrl))
                {
                    return "default_profile.png";
                }

                return imageUrl;
            }

            set { SetValue(ProfileImageUrlProperty, value); }
        }

        /// <summary>
        /// Holds null until a photo is taken or chosen; each later selection replaces it.
        /// </summary>
        public static readonly BindableProperty SelectedImageContentProperty =
            BindableProperty.Create(nameof(SelectedImageContent), typeof(byte[]), typeof(FormImagePicker), null, BindingMode.OneWay);

        public byte[] SelectedImageContent
        {
            get { return (byte[])GetValue(SelectedImageContentProperty); }
            set { SetValue(SelectedImageContentProperty, value); }
        }

        async void SelectImage(object sender, EventArgs e)
        {
            await ExecuteMethodAsync(nameof(SelectImage), async () =>
            {
                // Any result other than the two labels matches neither branch below, so nothing
                // more happens.
                string action = await API.Dialogs.ActionSheetAsync(API.Localize(I18NToken.Register_Profile_Image, "Profile Image"), API.Localize(I18NToken.Generic_Cancel, "Cancel"), null, null, _take_photo, _choose_image);

                // Initialize is awaited before either path reads the CrossMedia support flags.
                await CrossMedia.Current.Initialize();

                if (action == _take_photo)
                {
                    await TakePhotoAsync();
                }

                if (action == _choose_image)
                {
                    await ChoosePhotoAsync();
                }
            });
        }

        protected async Task ChoosePhotoAsync()
        {
            ExecuteMethodAsync(nameof(ChoosePhotoAsync), async () =>
            {
                // Without gallery support an alert is shown and the current image and bytes are
                // left unchanged.
                if (!CrossMedia.Current.IsPickPhotoSupported)
                {
                    await ShowAlertWindow(API.Localize(I18NToken.ImagePicker_DeviceNotAllow_ImageSelection, "Device does not allow image selection."), "");
                    return;
                }

                var file = await CrossMedia.Current.PickPhotoAsync();

                // A null file means nothing was picked, so the previous selection is kept.
                if (file == null)
                {
                    return;
                }

                // The factory opens a fresh stream from the file whenever the image source loads
                // it. The byte array below is read separately.
                imgProfile.Source = ImageSource.FromStream(() =>
                {
                    return file.GetStream();
                });

                SelectedImageContent = file.GetArrayFromMediaFile();
            });
        }

        protected async Task TakePhotoAsync()
        {
            ExecuteMethodAsync(nameof(TakePhotoAsync), async () =>
            {
                // Both a present camera and photo capture support are required before capturing.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await ShowAlertWindow(API.Localize(I18NToken.ImagePicker_DeviceNotAllow_TakePhotos, "Device does not allow to take photos."), "");
                    return;
                }

                // The options set the directory and file name under which the captured photo is
                // saved.
                var file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                {
                    Directory = "Obvetix",
                    Name = "MyProfile.jpg"
                });

                if (file == null)
                {
                    return;
                }

                imgProfile.Source = ImageSource.FromStream(() =>
                {
                    return file.GetStream();
                });

                // As in ChoosePhotoAsync, the displayed image and the stored bytes come from the
                // same file.
                SelectedImageContent = file.GetArrayFromMediaFile();
            });
        }
    }
}
