/*
 * Inherits every member of UploadedFile and adds none of its own.
 */
namespace Norrotec.SDK.Models.Requests
{
    public class UploadedVideo : UploadedFile
    {
    }
}
