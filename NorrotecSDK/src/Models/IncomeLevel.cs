/*
 * Subclass of IncomeLevelInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class IncomeLevel : IncomeLevelInfo {
    public IncomeLevel() : base() {
    }
  }
}
