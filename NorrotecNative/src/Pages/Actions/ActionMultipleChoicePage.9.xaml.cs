using FFImageLoading;
using FFImageLoading.Forms;
using Norrotec.Native.Themes;
using Norrotec.SharedClient;
using Norrotec.SharedClient.DataModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionMultipleChoicePage : Elements.SVGContentPage
    {
    }
}
