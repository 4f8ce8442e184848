/*
 * Targeting criteria in which every scalar is nullable and every array may be left null.
 */
namespace Norrotec.SDK.Models {
public class CintTargetGroup {
public int? id { get; set; }
public int? max_age { get; set; }
public int? min_age { get; set; }
 public int[] region_ids { get; set; }
 public int[] variable_ids { get; set; }
public Gender? gender { get; set; }
 public int[] postal_codes { get; set; }
}}
