/*
 * Three integer inputs: an incidence rate given as a percent, the length of interview and a
 * country id.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class CintCPIEstimateRequest
    {
        public int incidence_rate_percent { get; set; }
        public int length_of_interview { get; set; }
        public int cint_country_id { get; set; }
    }
}
