/*
 * Concrete state model that adds nothing beyond the fields and lookups of StateInfo.
 */
namespace Norrotec.SDK.Models {
    public class State : StateInfo {
        
    }
}
