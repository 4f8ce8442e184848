/*
 * Holds one step with its priority, kind, title and body, plus a first action and a list of
 * pending actions, both null until set.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
	public class StepSlim
	{
		public StepSlim()
		{
		}

		public virtual Guid step_id { get; set; }
		public virtual int priority { get; set; }
		public virtual StepKind step_kind { get; set; }
		public virtual string step_title { get; set; }
		public virtual string step_body { get; set; }
		public ActionSlim first_action { get; set; }
		public List<ActionSlim> pending_actions { get; set; }
	}
}
