namespace Norrotec.SDK.Models.Requests
{
    /// <summary>
    /// The mobile phone number to verify.
    /// </summary>
    public class PhoneInput
    {
        public string mobile_phone { get; set; }
    }
}
