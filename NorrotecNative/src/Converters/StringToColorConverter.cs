/*
 * Maps a bound string to a Xamarin.Forms Color by parsing it as hex, with the empty string mapping
 * to Color.Default; converting back always yields null.
 */
using System;
using System.Globalization;

using Norrotec.Native.Core;

using Xamarin.Forms;

namespace Norrotec.Native.Converters
{
    public class StringToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultrue)
        {
            return CoreUtility.ExecuteFunction("StringToColorConverter.Convert", () =>
            {
                // For example "#FF0000" becomes red and "" becomes Color.Default; a null value
                // throws on ToString.
                return !(value.ToString() == "") ? Color.FromHex(value.ToString()) : Color.Default;
            });
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultrue)
        {
            // The explicit object type argument is needed because a lambda that only returns null
            // gives the compiler nothing to infer T from.
            return CoreUtility.ExecuteFunction<object>("StringToColorConverter.ConvertBack", () =>
            {
                return null;
            });
        }
    }
}
