/*
 * Holds one phase with its priority and kind, plus a list of pending StepSlim items that each
 * carry their own pending actions.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class PhaseSlim
	{
		public PhaseSlim()
		{
		}

		public virtual Guid phase_id { get; set; }
		public virtual int priority { get; set; }
		public virtual PhaseKind phase_kind { get; set; }
		public System.Collections.Generic.List<StepSlim> pending_steps { get; set; }
		public PhaseStructureStandard standard { get; set; }
	}
}
