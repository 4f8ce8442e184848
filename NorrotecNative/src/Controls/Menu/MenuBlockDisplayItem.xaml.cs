namespace Norrotec.Native.Controls.Menu
{
    using Norrotec.Native.Elements;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Displays a menu block with a centred label.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuBlockDisplayItem : BaseContentView
    {
        /// <summary>
        /// The Label Text
        /// </summary>
        public static readonly BindableProperty LabelTextProperty = 
            BindableProperty.Create(
            propertyName: nameof(LabelText), 
            returnType: typeof(string), 
            declaringType: typeof(MenuLinkItem), 
            defaultValue: null, 
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuBlockDisplayItem"/> class.
        /// </summary>
        public MenuBlockDisplayItem() : base("MenuBlockDisplayItem")
        {
            // Builds the grid and label from the XAML. The label's Text binds to LabelText through
            // the root's x:Name, so values set before or after this call both reach the label.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the label text.
        /// </summary>
        public string LabelText
        {
            // Returns null until a value is set, so the block shows with no text.
            get => (string)GetValue(LabelTextProperty);
            // SetValue notifies the binding, so the label updates on each change.
            set => SetValue(LabelTextProperty, value);
        }
    }
}
