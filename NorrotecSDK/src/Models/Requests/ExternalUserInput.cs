namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// A user of an external audience as sent to upsert it.
    /// </summary>
    public class ExternalUserInput
    {
    }
}
