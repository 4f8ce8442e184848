/*
 * Subclass of IndustryInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class Industry : IndustryInfo {
    public Industry() : base() {
    }
  }
}
