/*
 * Code-behind for an access-code page that builds its XAML layout, then creates a view model from
 * the page's Navigation and makes it the binding source.
 */
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Norrotec.Native.Controls.Editors;
using Norrotec.Native.Controls.Menu;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccessCodePage : SVGContentPage
    {
        public AccessCodePage() : base("AccessCodePage")
        {
            InitializeComponent();
            ViewModel = new AccessCodeViewModel(Navigation);
            // XAML bindings resolve against this object; assigning ViewModel later does not update
            // BindingContext, so both must be changed together.
            BindingContext = ViewModel;
        }

        public AccessCodeViewModel ViewModel { get; set; }
    }
}
