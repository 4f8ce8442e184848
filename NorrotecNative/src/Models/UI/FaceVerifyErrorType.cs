/*
 * Face verification errors; Unknown is 0, the value of an unset field.
 */
namespace Norrotec.Native.Models.UI
{
    public enum FaceVerifyErrorType
    {
        Unknown,
        NeutralFace,
        SmilingFace
    }
}
