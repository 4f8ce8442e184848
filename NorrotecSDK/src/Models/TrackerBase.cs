/*
 * Tracker base model that holds folder and research-type names as LookupPair arrays.
 */
namespace Norrotec.SDK.Models
{
  // posted
  public class TrackerBase : SDKModel
  {
    public LookupPair[] brand_folder_name { get; set; }

    public LookupPair[] research_type_name { get; set; }

    public TrackerBase()
    {
    }
  } // type
} // ns
