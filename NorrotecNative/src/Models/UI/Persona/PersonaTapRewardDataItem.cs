/*
 * Adds a tap-progress percentage to a persona data item.
 */
namespace Norrotec.Native.Models.UI.Persona
{
    public class PersonaTapRewardDataItem : PersonaDataItem
    {
        public PersonaTapRewardDataItem()
        {
        }

        /// <summary>
        /// Locked gives 0 and a zero target gives 100; otherwise 3 of 4 taps gives 75, with no cap
        /// above 100.
        /// </summary>
        public double PercentComplete
        {
            get
            {
                if (!IsUnlocked)
                    return 0;

                if (TotalTapsForReward == 0)
                    return 100;

                return ((double)CurrentTapsCount / TotalTapsForReward) * 100;
            }
        }
    }
}
