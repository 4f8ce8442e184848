/*
 * Implements ITargetGroup<AssignmentTarget>, pairing an answer id with a targets array and two
 * metric ids; unset Guids stay Guid.Empty.
 */
using System;

namespace Norrotec.SDK.Models.AutoAssign
{
    public class Assignment : ITargetGroup<AssignmentTarget>
    {
        public Guid answer_id { get; set; }
        public bool is_default { get; set; }
        public AssignmentTarget[] targets { get; set; }
        public Guid metric_id_primary { get; set; }
        public Guid metric_id_secondary { get; set; }
    }
}
