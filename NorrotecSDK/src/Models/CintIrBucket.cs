/*
 * One incidence-rate band; FallsWithin includes both ends, so a 10–20 band accepts 10 and 20 but
 * not 21.
 */
namespace Norrotec.SDK.Models {
public class CintIrBucket {
public int low_boundry { get; set; }
public int high_boundry { get; set; }
public bool FallsWithin(int percentage) {
if(	low_boundry <= percentage
&& 	percentage <= high_boundry) return true;
return false;
}}}
