/*
 * Subclass of LanguageTokenInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class LanguageToken : LanguageTokenInfo {
    public LanguageToken() : base() {
    }
  }
}
