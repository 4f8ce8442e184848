/*
 * Subclass of InteractionInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class Interaction : InteractionInfo {
    public Interaction() : base() {
    }
  }
}
