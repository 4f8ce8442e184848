/*
 * Carries two worker names, each with its own disabled flag; both flags are false by default.
 */
namespace Norrotec.SDK.Models.Automation
{
    public class SwapWorkerRequest
    {
        public string worker_1_name { get; set; }
        public bool worker_1_disabled { get; set; }
        public string worker_2_name { get; set; }
        public bool worker_2_disabled { get; set; }
    }
}
