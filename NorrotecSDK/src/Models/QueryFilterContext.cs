/*
 * Carries an optional external audience id used when evaluating query filters.
 */
using System;

namespace Norrotec.SDK.Models {
	public class QueryFilterContext {
		public Guid? external_audience_id { get; set; }
	}
}
