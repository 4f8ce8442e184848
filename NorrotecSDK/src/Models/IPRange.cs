/*
 * Holds an IP range as two string bounds named gte and lte.
 */
namespace Norrotec.SDK.Models {
  public class IPRange {
    public virtual string gte { get; set; }
    public virtual string lte { get; set; }

  }
}
