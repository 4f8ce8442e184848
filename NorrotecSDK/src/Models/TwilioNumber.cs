/*
 * TwilioNumber adds nothing to the fields of TwilioNumberInfo.
 */
namespace Norrotec.SDK.Models
{
    public class TwilioNumber : TwilioNumberInfo
    {
    }
}
