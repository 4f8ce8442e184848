namespace Norrotec.Native.Droid
{
    public partial class Resource
    {
        public partial class Styleable
        {
            private Styleable()
            {
            }
        }

        public class Drawable
        {
            public const int fb_facebook_color = 2131230720;

            static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable()
            {
            }
        }

        public class Layout
        {
            public const int FacebookLoginButton = 2131427328;
            public const int Tabbar = 2131427329;
            public const int Toolbar = 2131427330;

            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }

        public class Style
        {
            public const int MainTheme = 2131755008;
            public const int MainTheme_Splash = 2131755009;

            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style()
            {
            }
        }

        public class Xml
        {
            public const int file_paths = 2131820544;
            public const int image_share_filepaths = 2131820545;
            public const int standalone_badge = 2131820546;
            public const int standalone_badge_gravity_bottom_end = 2131820547;
            public const int standalone_badge_gravity_bottom_start = 2131820548;
            public const int standalone_badge_gravity_top_start = 2131820549;
            public const int standalone_badge_offset = 2131820550;
            public const int xamarin_essentials_fileprovider_file_paths = 2131820551;

            static Xml()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Xml()
            {
            }
        }
    }
}
