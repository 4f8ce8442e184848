/*
 * Declares a content view whose layout comes from XAML in InitializeComponent and which exposes a
 * single bindable TappedCommand.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CircularArrowProgressFab : BaseContentView
    {
        /// <summary>
        /// No default value is given, so TappedCommand is null until it is bound or set.
        /// </summary>
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(CheckView));

        public CircularArrowProgressFab() : base(nameof(CircularArrowProgressFab))
        {
            InitializeComponent();
        }

        #region Props
        public ICommand TappedCommand
        {
            get => (ICommand)GetValue(TappedCommandProperty);
            set => SetValue(TappedCommandProperty, value);
        }
        #endregion

    }
}
