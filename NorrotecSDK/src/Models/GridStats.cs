/*
 * Groups a grid's per-cell StatsSplit entries with its row and column data lists.
 */
using System.Collections.Generic;

namespace Norrotec.SDK.Models {
  public class GridStats {

    public List<StatsSplit> cell_data { get; set; }
    public List<GridRowData> row_data { get; set; }
    public List<GridColumnData> column_data { get; set; }
  }

}
