/*
 * A plain row model with an optional mission ID, a title, a description and a color. None of its
 * setters raise change events.
 */
using System;

namespace Norrotec.Native.Models.UI
{
    public class Cell
    {
        public Cell()
        {
        }
  
       public Guid? mission_id { get; set; }
       public string Title { get; set; }
       public string Description { get; set; }
       public Xamarin.Forms.Color CellColor { get; set; }
    }
}
