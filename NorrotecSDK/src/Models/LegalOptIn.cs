/*
 * Subclass of LegalOptInInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class LegalOptIn : LegalOptInInfo {
    public LegalOptIn() : base() {
    }
  }
}
