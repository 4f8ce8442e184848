/*
 * Subclass of IndustryTitleInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class IndustryTitle : IndustryTitleInfo {
    public IndustryTitle() : base() {
    }
  }
}
