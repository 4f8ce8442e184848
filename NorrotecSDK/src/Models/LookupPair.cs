using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A looked-up entry: its id and the id of its parent, if any.
    /// </summary>
    public class LookupPair
    {
        public Guid id { get; set; }
        public Guid? parent_id { get; set; }
    }
}
