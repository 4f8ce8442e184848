/*
 * A Button carrying a bindable, one-way list of gradient colours; nothing in this class draws
 * them.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Norrotec.Native.Elements
{
    public class GradientButton : Button
    {
        /// <summary>
        /// The default list is created once here and is the same instance for every button that
        /// never sets GradientColors.
        /// </summary>
        public static readonly BindableProperty GradientColorsProperty =
              BindableProperty.Create(nameof(GradientColors),
                  typeof(List<Color>),
                  typeof(GradientButton),
                  new List<Color>(),
                  BindingMode.OneWay
              );

        public List<Color> GradientColors
        {
            get { return (List<Color>)GetValue(GradientColorsProperty); }
            set { SetValue(GradientColorsProperty, value); }
        }

        public GradientButton()
        {
            
        }
     
    }
}
