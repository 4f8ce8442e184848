namespace Norrotec.SDK.Model
{
    /// <summary>
    /// Key and secret pair for authentication.
    /// </summary>
    public class NorrotecAuthInfo
    {
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
    }
}
