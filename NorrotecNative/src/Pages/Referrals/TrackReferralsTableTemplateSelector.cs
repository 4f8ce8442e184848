/*
 * Picks a separate template for the last item in the CollectionView's source, so the final table
 * row can be drawn differently from the others.
 */
using Norrotec.Native.Core;
using System.Linq;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Referrals
{
	public class TrackReferralsTableTemplateSelector : DataTemplateSelector
	{
		public DataTemplate Row { get; set; }

		public DataTemplate LastRow { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			return CoreUtility.ExecuteFunction(nameof(TrackReferralsTableTemplateSelector) + "." + nameof(OnSelectTemplate), () =>
			{
				// A null ItemsSource makes this compare null with the item, so non-null items get
				// Row.
				return (container as CollectionView).ItemsSource?.GetList().LastOrDefault() == item
					? LastRow
					: Row;
			});
		}
	}
}
