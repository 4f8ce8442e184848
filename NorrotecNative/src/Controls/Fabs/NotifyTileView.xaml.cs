/*
 * A XAML-compiled tile view exposing a one-way bindable TileColor, stored in the bindable property
 * system rather than a field.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotifyTileView : BaseContentView
    {
        public static readonly BindableProperty TileColorProperty = BindableProperty.Create(nameof(TileColor), typeof(Color), typeof(NotifyTileView), null, BindingMode.OneWay, null);
        public NotifyTileView() : base(nameof(NotifyTileView))
        {
            // Builds the view's content from its compiled XAML; without this call the view stays
            // empty.
            InitializeComponent();
        }

        public Color TileColor
        {
            get => (Color)GetValue(TileColorProperty);
            set => SetValue(TileColorProperty, value);
        }
    }
}
