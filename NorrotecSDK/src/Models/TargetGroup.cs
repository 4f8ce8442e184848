/*
 * Generic named group of targets with a targets_is_or flag and an optional id; the target list
 * starts empty, not null.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public class TargetGroup<TTarget>
    {
        public TargetGroup() : base() {
            targets = new List<TTarget>();
        }
        public Guid? group_id { get; set; }
        public String group_name { get; set; }
        public Boolean targets_is_or { get; set; }
        public List<TTarget> targets { get; set; }
    }
}
