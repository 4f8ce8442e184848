/*
 * One dashboard page entry. Kind names the page, and each of the four view model properties can
 * hold that page's model. None of its setters raise change events.
 */
using Norrotec.Native.ViewModels;
using Norrotec.SDK.Models;
using Xamarin.Forms;

namespace Norrotec.Native.Models.UI
{ 
        public class DashboardItem{

            public DashboardItem()
            {
            }

             public DashboardPageKind Kind { get; set;}
             public string Name { get; set; }
             public GameBoardViewModel GameBoardViewModel { get; set; }
             public DashboardViewModel DashboardViewModel { get; set; }
             public ToDoViewModel ToDoViewModel { get; set; }
             public RedeemViewModel RedeemViewModel { get; set; }
        }
   

}
