using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Adds nothing to BrandFolderInfo; both types carry the same fields.
    /// </summary>
    public class BrandFolder : BrandFolderInfo
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public BrandFolder()
        {
        }
    } //public class BrandFolder : BrandFolderInfo
} // namespace Norrotec.SDK.Models
