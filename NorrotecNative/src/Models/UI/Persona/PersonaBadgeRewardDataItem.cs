/*
 * A persona item for a badge reward. It adds nothing to PersonaDataItem.
 */
namespace Norrotec.Native.Models.UI.Persona
{
    public class PersonaBadgeRewardDataItem : PersonaDataItem
    {
        public PersonaBadgeRewardDataItem() : base()
        {
        }
    }
}
