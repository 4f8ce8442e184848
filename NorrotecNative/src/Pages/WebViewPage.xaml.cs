/*
 * Holds an address for a web page view and closes the page through a bindable command. Closing
 * calls the caller's close function if one was given, or else pops the page from navigation. A
 * flag turns any later close request into an already completed task.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages
{
    public partial class WebViewPage : SVGContentPage
    {
        public WebViewPage(string url, Func<Task> closeFunc = null) : base("WebViewPage")
        {
            InitializeComponent();
            Url = url;
            _closeFunc = closeFunc;
        }

        Func<Task> _closeFunc;

        /// <summary>
        /// Set before the close task starts and never reset, so repeated taps cannot pop the page
        /// or call the close function twice.
        /// </summary>
        bool _isClosing = false;

        #region Properties
        private string _url;
        public string Url
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }
        #endregion

        #region Commands
        Command _closePageCommand;
        /// <summary>
        /// Built on first access and then reused, so every binding gets the same command.
        /// </summary>
        public Command ClosePageCommand =>
            _closePageCommand ??
            (_closePageCommand = new Command(async () => await ClosePage()));

        protected Task ClosePage()
        {
            return ExecuteMethodAsync(nameof(ClosePage), () =>
            {
                if (!_isClosing)
                {
                    _isClosing = true;
                    return _closeFunc != null ? _closeFunc() : Navigation.PopAsync(); 
                }
                else
                {
                    return Task.CompletedTask;
                }
            });
        }
        #endregion

        #region Properties
        public static readonly BindableProperty CloseStringProperty = BindableProperty.Create(nameof(CloseString),
            typeof(string), typeof(WebViewPage), AppAssumptions.CLOSE_URL_SUBSTRING, BindingMode.TwoWay);
        public string CloseString
        {
            get => (string)GetValue(CloseStringProperty);
            set => SetValue(CloseStringProperty, value);
        }
        #endregion
    }
}
