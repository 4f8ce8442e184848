/*
 * Declares no properties, only an empty public constructor.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class CrossTabInputRow
    {
        public CrossTabInputRow()
        {
        }
    }
}
