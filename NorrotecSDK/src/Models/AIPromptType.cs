namespace Norrotec.SDK.Models
{
    /// <summary>AIPromptType</summary>
    public enum AIPromptType
    {
        /// <summary>user</summary>
        user,

        /// <summary>system</summary>
        system,
    }
}
