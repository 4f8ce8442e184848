namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Settings of one value of a brand profile question.
    /// </summary>
    public class BrandProfileQuestionValueSettings
    {
    }
}
