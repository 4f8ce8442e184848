/*
 * Finds which incidence-rate bucket holds a value by ordering the buckets by low boundary and
 * returning the zero-based position of the first match, or -1 if none matches.
 */
namespace Norrotec.SDK.Models {
public class CintIrBuckets {
 public System.Collections.Generic.List<CintIrBucket> ir_buckets { get; set; }
public int FindBucketNumber(int ir) {
System.Collections.Generic.SortedList<int, CintIrBucket> byLowBoundary = new System.Collections.Generic.SortedList<int, CintIrBucket>();
foreach(var bucket in ir_buckets) {
// SortedList.Add throws on a repeated low_boundry, so no two buckets may share one.
byLowBoundary.Add(bucket.low_boundry, bucket);
}
int result = 0;
// Example: buckets 30–59, 0–29 and 60–100 sort as 0–29, 30–59, 60–100, so ir 45 returns 1.
foreach(var pair in byLowBoundary) {
if(pair.Value.FallsWithin(ir)) return result;
result++;
}
return -1;
}}}
