/*
 * Subclass of MissionInput that adds no members; its constructor only calls the base constructor.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class CintMissionInput : MissionInput
    {
        public CintMissionInput() : base()
        {
        }
    }

}
