using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Helpers
{
    /// <summary>
    /// Reads colors from a resource dictionary (the application's when none is given), for
    /// example the keys MainApp.xaml defines.
    /// </summary>
    public static class ResourcesUtility
    {
        public static Color GetColorResource(string key, Color defaultColor, ResourceDictionary resources = null)
        {
            return CoreUtility.ExecuteFunction("ResourcesUtility.GetColorResource", () =>
            {
                var dictionary = resources ?? Application.Current?.Resources;
                if (dictionary != null && dictionary.TryGetValue(key, out var value) && value is Color color)
                {
                    return color;
                }
                return defaultColor;
            }, null, true);
        }
    }
}
