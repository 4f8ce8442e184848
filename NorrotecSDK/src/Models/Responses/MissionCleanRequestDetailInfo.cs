/*
 * Result of a mission clean request, giving the number of removed responses.
 */
namespace Norrotec.SDK.Models.Responses
{
  // posted
  public class MissionCleanRequestDetailInfo
  {
    public int removed_response_count { get; set; }

  } // type
} // ns
