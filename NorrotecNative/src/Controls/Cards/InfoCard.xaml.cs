/*
 * Card view exposing a localized bullet string and a bindable list of InfoCardItem values.
 */
using System.Collections.Generic;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;

namespace Norrotec.Native.Controls.Cards
{
    public partial class InfoCard : BaseContentView
    {
        public InfoCard() : base("InfoCard")
        {
            InitializeComponent();
        }

        public string Text_Bullet => API.Localize(I18NToken.Generic_Bullet, "•");

        /// <summary>
        /// Defaults to null, so InfoCardField reads null until a list is bound or assigned; one-way
        /// mode carries values from the source only.
        /// </summary>
        public static readonly BindableProperty InfoCardFieldProperty = BindableProperty.Create(
            propertyName: "InfoCardField",
            returnType: typeof(List<InfoCardItem>),
            declaringType: typeof(InfoCard),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay);

        public List<InfoCardItem> InfoCardField
        {
            // Adding to the same List raises no change; only assigning a different list does.
            get => (List<InfoCardItem>)GetValue(InfoCardFieldProperty);
            set => SetValue(InfoCardFieldProperty, value);
        }
    }
}
