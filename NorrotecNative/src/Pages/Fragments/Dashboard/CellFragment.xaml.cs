using System;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Cell = Norrotec.Native.Models.UI.Cell;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CellFragment : BaseContentView
	{
		/// <summary>
		/// Both properties default to null with one-way binding, so they stay unset until a binding
		/// or setter fills them.
		/// </summary>
		public static readonly BindableProperty CellProperty = BindableProperty.Create(nameof(Cell), typeof(Cell), typeof(CellFragment), null, BindingMode.OneWay, null, null, null, null);
		public static readonly BindableProperty ToDoProperty = BindableProperty.Create(nameof(ToDo), typeof(ToDoViewModel), typeof(CellFragment), null, BindingMode.OneWay, null, null, null, null);
		
		public CellFragment () : base (nameof(CellFragment))
		{
			InitializeComponent ();
		}

		public Cell Cell
        {
			get { return (Cell)GetValue(CellProperty); }
			set { SetValue(CellProperty, value); }
		}

		public ToDoViewModel ToDo
		{
			get { return (ToDoViewModel)GetValue(ToDoProperty); }
			set { SetValue(ToDoProperty, value); }
		}

		async void Fragment_Tapped(object sender, EventArgs e)
		{
			await ExecuteMethodAsync(nameof(Fragment_Tapped), async () => {
				await ToDo.OpenCell(Cell);
			});
		}

		protected void CollapseCell()
		{
			ExecuteMethod(nameof(CollapseCell), () => {
				// The fade task is not awaited, so the method returns while opacity is still
				// animating toward zero.
				this.FadeTo(0);
			});
		}
	}
}
