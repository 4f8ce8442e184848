/*
 * Adds a json_payload string to the brand interface config info.
 */
namespace Norrotec.SDK.Models {
  public class InterfaceConfigBrand : InterfaceConfigBrandInfo {

    public InterfaceConfigBrand() : base() {
    }
    public virtual string json_payload { get; set; }
  }
}
