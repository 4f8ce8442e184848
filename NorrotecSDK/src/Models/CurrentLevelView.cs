using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to MemberLevelView.
    /// </summary>
    public class CurrentLevelView : MemberLevelView
    {
    } //public class CurrentLevelView : MemberLevelView
} // namespace Norrotec.SDK.Models
