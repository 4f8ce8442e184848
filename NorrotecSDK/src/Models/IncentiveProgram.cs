/*
 * Subclass of IncentiveProgramInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class IncentiveProgram : IncentiveProgramInfo {
    public IncentiveProgram() : base() {
    }
  }
}
