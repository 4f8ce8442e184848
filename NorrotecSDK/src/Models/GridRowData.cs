/*
 * Carries one grid row's index, a count, a key and a description.
 */
namespace Norrotec.SDK.Models {
  public class GridRowData {

    public int row { get; set; }
    public int row_count { get; set; }
    public string row_key { get; set; }
    public string row_description { get; set; }

  }

}
