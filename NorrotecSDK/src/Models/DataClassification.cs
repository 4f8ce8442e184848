/*
 * DataClassification reuses DataClassificationInfo's properties and field-type lookup, adding
 * nothing.
 */
namespace Norrotec.SDK.Models
{
    public class DataClassification : DataClassificationInfo
    {
    }
}
