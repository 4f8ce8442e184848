/*
 * Standard phase structure implementing IPhaseStructure and holding only the monadic_disabled
 * flag.
 */
namespace Norrotec.SDK.Models
{
    public class PhaseStructureStandard : IPhaseStructure
    {
        public bool monadic_disabled { get; set; }
    }
}
