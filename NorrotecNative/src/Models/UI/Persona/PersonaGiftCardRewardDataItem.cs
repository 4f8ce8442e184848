/*
 * A persona item for a gift card reward. It adds nothing to PersonaDataItem.
 */
namespace Norrotec.Native.Models.UI.Persona
{
    public class PersonaGiftCardRewardDataItem : PersonaDataItem
    {
        public PersonaGiftCardRewardDataItem() : base()
        {
        }
    }
}
