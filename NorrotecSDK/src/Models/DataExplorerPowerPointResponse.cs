/*
 * Declares a response type with no members, so it carries no data.
 */
namespace Norrotec.SDK.Models
{
    public class DataExplorerPowerPointResponse
    {
    }
}
