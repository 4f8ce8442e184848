namespace Norrotec.SDK.Models.Piping
{
    /// <summary>
    ///     Enumeration of types of data that can be piped from one action to another
    /// </summary>
    public enum PipeDataKind { text, image }

    /// <summary>
    ///     Enumeration of choice available for dispatching certain answers for a piped action
    /// </summary>
    public enum PipeKind { selected_responses, non_selected_responses }
}
