using System;
using System.Collections.Generic;
using Norrotec.Native.Controls;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Controls
{
    public class HybridWebView : WebView
    {
        /// <summary>
        /// Setup bindable properties for Uri and Domain.
        /// </summary>
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(string), typeof(HybridWebView), null, BindingMode.TwoWay);
        public static readonly BindableProperty DomainProperty = BindableProperty.Create(nameof(Domain), typeof(string), typeof(HybridWebView), null, BindingMode.TwoWay);

        /// <summary>
        /// Not used by this class itself; left null unless a caller assigns it.
        /// </summary>
        public Dictionary<string, string> HtmlReplacements { get; set; }

        /// <summary>
        /// Create an event raise event for Xamarin Forms that is both thread-safe, and safe when 
        /// the last event listener unregisters before the event is raised.
        /// </summary>
        // Thread-safe.
        public event EventHandler<string> FormSubmitted;
        
        /// <summary>
        /// Expose properties as standard .NET properties (wrapping the BindableProperty pattern).
        /// </summary>
        public string Uri {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }

        public string Domain {
            get => (string)GetValue(DomainProperty);
            set => SetValue(DomainProperty, value);
        }

        /// <summary>
        /// Release memory and remove event references.
        /// </summary>
        public void Cleanup ()
        {
            CoreUtility.ExecuteMethod ("HybridWebView.Cleanup", () => {
                // Drops all subscribers so handlers no longer keep their owners reachable from
                // this view.
                FormSubmitted = null;
            });
        }

        /// <summary>
        /// Raises FormSubmitted with the given data when it is not null.
        /// </summary>
        public void RaiseEvent (string data)
        {
            CoreUtility.ExecuteMethod ("HybridWebView.RaiseEvent", () => {
                // Null data never reaches subscribers; an empty string still does.
                if (data == null)
                    return;
                
                // The null-conditional reads the delegate once, so an unsubscribe between check
                // and call cannot cause a null invocation.
                FormSubmitted?.Invoke (this, data);
            });
        }
    }
}
