/*
 * Turns a bound bool into its opposite in both directions, so a two-way binding round-trips and a
 * view can react when a bool source is false.
 */
using System;
using System.Globalization;

using Norrotec.Native.Core;

using Xamarin.Forms;

namespace Norrotec.Native.Converters
{
    public class NegateBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return CoreUtility.ExecuteFunction("NegateBoolConverter.Convert", () =>
            {
                // Unboxing throws here if the value is null or not a bool.
                return !(bool)value;
            });
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return CoreUtility.ExecuteFunction("NegateBoolConverter.ConvertBack", () =>
            {
                return !(bool)value;
            });
        }
    }
}
