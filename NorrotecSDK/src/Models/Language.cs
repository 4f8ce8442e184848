/*
 * Subclass of LanguageInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class Language : LanguageInfo {
    public Language() : base() {
    }
  }
}
