/*
 * Settable snapshot of a reprice: the CPI, incidence rate, timestamp, and the estimated and
 * additional costs.
 */
namespace Norrotec.SDK.Models {
public class CintReprice {
 public CintCpi cpi { get; set; }
public int incidence_rate { get; set; }
public System.DateTime time_stamp_utc { get; set; }
public decimal estimated_remaining_cost { get; set; }
public decimal estimated_current_cost { get; set; }
public decimal additional_cost { get; set; }
}}
