/*
 * Hosts a full-view web browser whose address comes from the bindable WebUrl and whose header
 * label reports loading state. Setting WebUrl runs OnPropertyChanged, which normalizes the address
 * and loads it into wvBrowser. Each navigation event then checks the URL against CloseString and
 * runs CloseCommand on a match, so a page can close the view by navigating to a marker address.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using FFImageLoading.Svg.Forms;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Norrotec.Native.Elements;
using Norrotec.Native.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Norrotec.Native.Controls
{
    public partial class WebViewerFullView : BaseContentView
    {
        /// <summary>
        /// Two-way, so an address rewritten during normalization is pushed back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty WebUrlProperty =
            BindableProperty.Create(nameof(WebUrl), typeof(string), typeof(WebViewerFullView), default(string),
                BindingMode.TwoWay);

        public static readonly BindableProperty CloseCommandProperty =
            BindableProperty.Create(nameof(CloseCommand), typeof(ICommand), typeof(WebViewerFullView), default(ICommand),
                BindingMode.TwoWay);
        
        /// <summary>
        /// Any navigation URL containing this substring triggers CloseCommand; an empty or null
        /// value disables the check.
        /// </summary>
        public static readonly BindableProperty CloseStringProperty =
            BindableProperty.Create(nameof(CloseString), typeof(string), typeof(WebViewerFullView), default(string),
                BindingMode.TwoWay);
        
        private Command _refreshCommand;

        public WebViewerFullView() : base(nameof(WebViewerFullView))
        {
            InitializeComponent();
            API = new NorrotecAPI();
        }

        public NorrotecAPI API { get; protected set; }
        
        /// <summary>
        /// Created on first access and cached, so bindings always get the same Command instance.
        /// </summary>
        public Command RefreshCommand => _refreshCommand ?? (_refreshCommand = new Command(Refresh));

        protected void Refresh()
        {
            ExecuteMethod(nameof(Refresh), () => { wvBrowser.Reload(); });
        }

        public string WebUrl
        {
            get { return (string) GetValue(WebUrlProperty); }
            set { SetValue(WebUrlProperty, value); }
        }
        
        public ICommand CloseCommand
        {
            get => (ICommand) GetValue(CloseCommandProperty);
            set => SetValue(CloseCommandProperty, value);
        }
        public string CloseString
        {
            get => (string) GetValue(CloseStringProperty);
            set => SetValue(CloseStringProperty, value);
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);

                // Writing WebUrl below re-enters this method; the new value starts with "https" or
                // is empty, so the second pass does not rewrite it again.
                if (propertyName == nameof(WebUrl))
                {
                    if (!string.IsNullOrEmpty(WebUrl))
                    {
                        if (!WebUrl.ToLower().StartsWith("http"))
                        {
                            if (WebUrl.Contains("."))
                            {
                                WebUrl = string.Format("https://{0}", WebUrl.TrimStart(':').TrimStart('/'));
                            }
                            else
                            {
                                WebUrl = string.Empty;
                            }
                        }
                    }
                    // Runs for every WebUrl change, including empty values and the re-entrant
                    // pass.
                    wvBrowser.Source = WebUrl;
                }
            });
        }
        
        void webViewOnNavigating(object sender, Xamarin.Forms.WebNavigatingEventArgs e)
        {
            ExecuteMethod(nameof(webViewOnNavigating), () =>
            {
                // The loading text stays until webViewOnNavigated clears it.
                lblTitle.Text = API.Localize(I18NToken.Generic_Loading, "Loading...");
                System.Console.WriteLine("Navigating" +e.Url);

                if (!string.IsNullOrEmpty(CloseString)
                    && e.Url.Contains(CloseString)
                    )
                {
                    CloseCommand.Execute(null);
                }
            });
        }

        void webViewOnNavigated(object sender, Xamarin.Forms.WebNavigatedEventArgs e)
        {
            ExecuteMethod(nameof(webViewOnNavigated), () =>
            {
                System.Console.WriteLine("Navigated" +e.Url);
                lblTitle.Text = string.Empty;

                // The same test runs in webViewOnNavigating, so a URL that matches in both events
                // runs CloseCommand once in each.
                if (!string.IsNullOrEmpty(CloseString)
                    && e.Url.Contains(CloseString)
                    )
                {
                    CloseCommand.Execute(null);
                }
            });
        }
    }
}
