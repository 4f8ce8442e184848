/*
 * Photo-action layout states; Prompt is 0 and is the default.
 */
namespace Norrotec.Native.Models.UI
{
    public enum ActionPhotoLayoutType
    {
        Prompt,
        Blank,
        Review,
        Uploading
    }
}
