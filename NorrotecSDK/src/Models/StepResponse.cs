/*
 * Concrete step response model that adds nothing beyond StepResponseInfo.
 */
namespace Norrotec.SDK.Models {
    public class StepResponse : StepResponseInfo {

    }
}
