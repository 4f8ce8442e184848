using System;

namespace Norrotec.SDK.Models
{
    /// <summary>ActionStructureMultipleChoiceKind</summary>
    public enum ActionStructureMultipleChoiceKind
    {
        /// <summary>standard</summary>
        standard,

        /// <summary>rating</summary>
        rating,

        /// <summary>monadic</summary>
        [Obsolete("Obsolete, use rating instead", true)]
        monadic = rating,
    }
}
