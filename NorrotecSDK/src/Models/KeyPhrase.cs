/*
 * Pairs a phrase string with an integer count.
 */
namespace Norrotec.SDK.Models {
  public class KeyPhrase {

    public int count { get; set; }
    public string phrase { get; set; }

  }

}
