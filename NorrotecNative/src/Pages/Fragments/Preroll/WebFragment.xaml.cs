/*
 * Hosts a web view that can be reloaded through a command, and starts the continue button's answer
 * animation whenever the HasBeenNavigatedTo flag changes. Each entry point hands its work to
 * ExecuteMethod under its own name.
 */
using System.Runtime.CompilerServices;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Preroll
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebFragment : BaseContentView
    {
        #region properties

        /// <summary>
        /// Starts as false and flows one way. A change of its value reaches OnPropertyChanged under
        /// this property's name.
        /// </summary>
        public static readonly BindableProperty HasBeenNavigatedToProperty = BindableProperty
            .Create(
                propertyName: "HasBeenNavigatedTo",
                returnType: typeof(bool),
                declaringType: typeof(PhotoViewer),
                defaultValue: false,
                defaultBindingMode: BindingMode.OneWay);

        public bool HasBeenNavigatedTo
        {
            get => (bool) GetValue(HasBeenNavigatedToProperty);
            set => SetValue(HasBeenNavigatedToProperty, value);
        }

        #endregion
        
        #region commands

        Command _RefreshCommand;
        /// <summary>
        /// Created on first read and reused afterward, so every binding gets the same instance.
        /// </summary>
        public Command RefreshCommand => _RefreshCommand ?? (_RefreshCommand = new Command(Refresh));

        #endregion

        public WebFragment() : base(nameof(WebFragment)) => InitializeComponent();

        public void Refresh() => ExecuteMethod(nameof(Refresh), () =>
        {
            wvBrowser.Reload();
        });

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                
                // Any change of the flag starts the animation, even a change back to false. The
                // returned task is not awaited.
                if (propertyName == nameof(HasBeenNavigatedTo))
                {
                    continueButton.BeginAnswerAnimationAsync();
                }
                   
            });
    }
}
