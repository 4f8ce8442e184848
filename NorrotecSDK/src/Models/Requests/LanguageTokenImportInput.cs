namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// Language tokens to import.
    /// </summary>
    public class LanguageTokenImportInput
    {
    }
}
