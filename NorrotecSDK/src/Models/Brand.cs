/*
 * Brand adds a legal_filters_json string to BrandInfo.
 */
namespace Norrotec.SDK.Models
{
    public class Brand : BrandInfo
    {
        public virtual string legal_filters_json { get; set; }
    }
}
