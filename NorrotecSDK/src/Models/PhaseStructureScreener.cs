/*
 * A screener phase structure whose only member is its rejection setting.
 */
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class PhaseStructureScreener : IPhaseStructure, IScreenerPhaseStructure {
		public Rejection rejection { get; set; }
	}
}
