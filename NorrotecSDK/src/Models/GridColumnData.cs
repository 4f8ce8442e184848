/*
 * Carries one grid column's index, a count and a text description.
 */
namespace Norrotec.SDK.Models {
  public class GridColumnData {

    public int column { get; set; }
    public int column_count { get; set; }
    public string column_description { get; set; }

  }

}
