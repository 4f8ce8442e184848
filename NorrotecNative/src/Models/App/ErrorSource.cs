/*
 * Error sources; backend is 0, so it is the default.
 */
namespace Norrotec.Native.Models.App
{
    public enum ErrorSource
    {
        backend,
        frontend
    }
}
