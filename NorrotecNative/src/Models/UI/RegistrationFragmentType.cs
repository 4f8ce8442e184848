/*
 * Registration pages one to three, numbered 0 to 2.
 */
namespace Norrotec.Native.Models.UI
{
    public enum RegistrationFragmentType
    {
        PageOne,
        PageTwo,
        PageThree
    }
}
