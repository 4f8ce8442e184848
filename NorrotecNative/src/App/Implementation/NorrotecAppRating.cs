using Norrotec.Native.App.Interfaces;
using Norrotec.Native.Core;

namespace Norrotec.Native.APP.Implementation
{
    /// <summary>
    /// Passes rating through to an injected INorrotecAppRating; this class adds only
    /// ExecuteMethod's wrapping.
    /// </summary>
    public class NorrotecAppRating : BaseClass, INorrotecAppRating
    {
        public NorrotecAppRating(INorrotecAppRating norrotecAppRating) : base(nameof(NorrotecAppRating))
        {
            this.norrotecAppRating = norrotecAppRating;
        }

        protected INorrotecAppRating norrotecAppRating { get; set; }

        public void RateApp()
        {
            ExecuteMethod(nameof(RateApp), () =>
            {
                norrotecAppRating.RateApp();
            });
        }
    }
}
