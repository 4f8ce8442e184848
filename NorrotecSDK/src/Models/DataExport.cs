/*
 * DataExport reuses DataExportInfo's properties and field-type lookup, adding no members.
 */
namespace Norrotec.SDK.Models
{
    public class DataExport : DataExportInfo
    {
    }
}
