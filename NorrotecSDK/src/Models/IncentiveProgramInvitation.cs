/*
 * Subclass of IncentiveProgramInvitationInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models
{
  public class IncentiveProgramInvitation : IncentiveProgramInvitationInfo
  {

    public IncentiveProgramInvitation()
      : base()
    {

    }
  }
}
