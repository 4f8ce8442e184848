namespace Norrotec.SDK.Models
{
    /// <summary>
    /// The detail for a CintCountry tied to a Brand.
    /// </summary>
    public class BrandCintCountry : BrandCintCountryInfo
    {
    }
}
