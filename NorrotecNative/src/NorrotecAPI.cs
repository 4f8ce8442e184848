/*
 * Facade handing out app services to view models. Most properties read the current Xamarin.Forms
 * Application cast to MainApp on every access, so each call returns whatever MainApp holds at that
 * moment and nothing is cached here; if the current application is not a MainApp, the cast yields
 * null and those getters throw. Braze analytics comes from DependencyService, dialogs from
 * UserDialogs.Instance and the logger from a singleton instance. GetDatabase goes through the
 * Application property, so it shares that dependency on MainApp.
 */
using Acr.UserDialogs;
using Realms;
using Norrotec.Native.APP;
using Norrotec.Native.App;
using Norrotec.Native.App.Implementation;
using Norrotec.Native.ViewModels;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native
{
    public class NorrotecAPI
    {
        public NorrotecAPI()
        { }

        /// <summary>
        /// The token is ignored and defaultValue is always returned.
        /// </summary>
        public string Localize(I18NToken token, string defaultValue)
            => defaultValue;

        public APP.INorrotecAnalytics Analytics
            => (Xamarin.Forms.Application.Current as MainApp).Analytics;

        public INorrotecSegmentAnalytics SegmentAnalytics
            => (Xamarin.Forms.Application.Current as MainApp).SegmentAnalytics;

        /// <summary>
        /// GlobalInstance asks DependencyService for its shared instance rather than a new object
        /// per call.
        /// </summary>
        public IBrazeAnalytics BrazeAnalytics
            => DependencyService.Get<IBrazeAnalytics>(DependencyFetchTarget.GlobalInstance);

        public APP.INorrotecAppRating AppRating
            => (Xamarin.Forms.Application.Current as MainApp).AppRating;

        public IViewPlatform ViewPlatform
            => (Xamarin.Forms.Application.Current as MainApp).ViewPlatform;

        public IAppleSignInService AppleSignInService
            => (Xamarin.Forms.Application.Current as MainApp).AppleSignInService;

        /// <summary>
        /// Builds a new NorrotecDatabase over a new realm from GenerateRealm(false) on every call.
        /// </summary>
        public INorrotecDatabase GetDatabase()
            => new NorrotecDatabase(Application.GenerateRealm(false));

        public INorrotecApplication Application
            => (Xamarin.Forms.Application.Current as MainApp).NorrotecApplication;

        public INorrotecCloud NorrotecCloud
            => (Xamarin.Forms.Application.Current as MainApp).NorrotecCloud;

        public IUserDialogs Dialogs
            => UserDialogs.Instance;

        public ILogger Logger
            => App.Implementation.Logger.Instance;
    }
}
