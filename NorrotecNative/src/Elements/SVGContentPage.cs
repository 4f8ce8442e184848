/*
 * A content page that holds a bindable BackgroundSVG string and a keyboard-closing action supplied
 * from outside through AssignCloseKeyboardAction.
 */
using System;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Elements
{
    public class SVGContentPage : BaseContentPage
    {
        private Action _closeKeyboard;

        public SVGContentPage(string trackprefix) : base(trackprefix)
        {
        }

        public static readonly BindableProperty BackgroundSVGProperty =
            BindableProperty.Create(nameof(BackgroundSVG), typeof(string), typeof(SVGContentPage), null, BindingMode.OneWay);

        public string BackgroundSVG
        {
            get { return (string)GetValue(BackgroundSVGProperty); }
            set { SetValue(BackgroundSVGProperty, value); }
        }

        public void AssignCloseKeyboardAction(Action action)
        {
            base.ExecuteMethod(nameof(AssignCloseKeyboardAction), () => {
                _closeKeyboard = action;
            });
        }

        /// <summary>
        /// Does nothing until an action has been assigned. Each assignment replaces the previous
        /// action, and assigning null makes this do nothing again.
        /// </summary>
        public void CloseKeyboard()
        {
            base.ExecuteMethod(nameof(CloseKeyboard), () => {
                _closeKeyboard?.Invoke();
            });
        }
    }
}
