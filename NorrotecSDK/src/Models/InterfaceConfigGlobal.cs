/*
 * Adds a json_payload string to the global interface config info.
 */
namespace Norrotec.SDK.Models {
  public class InterfaceConfigGlobal : InterfaceConfigGlobalInfo {

    public InterfaceConfigGlobal() : base() {
    }
    public virtual string json_payload { get; set; }
  }
}
