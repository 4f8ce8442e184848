/*
 * Subclass of LegalInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class Legal : LegalInfo {
    public Legal() : base() {
    }
  }
}
