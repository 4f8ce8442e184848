namespace Norrotec.SDK.Models
{
    /// <summary>
    /// An id with its display name.
    /// </summary>
    public class IDPair
    {
    }
}
