/*
 * Declares SafeAreaPadding as a public class that has no members.
 */
namespace Norrotec.Native.Droid.Effects
{
    public class SafeAreaPadding
    {
    }
}
