/*
 * Declares one operation for rating the app, with no parameters and no result.
 */
namespace Norrotec.Native.APP
{
    public interface INorrotecAppRating
    {
        void RateApp();
    }
}
