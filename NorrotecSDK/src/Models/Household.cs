/*
 * Subclass of HouseholdInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {

  public class Household : HouseholdInfo {

    public Household() { }
  }

}
