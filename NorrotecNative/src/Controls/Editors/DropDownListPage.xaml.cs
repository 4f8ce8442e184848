/*
 * Shows a page whose list view displays the editor list items passed to its constructor.
 */
using System.Collections.ObjectModel;
using Norrotec.Native.Elements;
using Norrotec.Native.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DropDownListPage : SVGContentPage
    {
        public DropDownListPage(ObservableCollection<EditorListItem> observableCollection) : base("DropDownListPage")
        {
            // This must run first so that DropDownListView, defined in XAML, exists before its
            // ItemsSource is set.
            InitializeComponent();
            DropDownListView.ItemsSource = observableCollection;
        }
    }
}
