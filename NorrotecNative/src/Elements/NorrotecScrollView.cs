/*
 * A ScrollView subtype that adds no members or behaviour of its own.
 */
using Xamarin.Forms;

namespace Norrotec.Native.Elements
{
    public class NorrotecScrollView : ScrollView
    {
        public NorrotecScrollView()
        {

        }
    }
}
