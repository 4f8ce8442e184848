/*
 * Tracks which IComposeEntries element currently has a focused entry. The effect, exported for the
 * KeyboardAccessoryEffect id, keeps the attached element as its composer. Whenever that element's
 * IsFocused property changes, it updates the shared static Current. ComposedEntryRenderer supplies
 * the touch handler that page renderers call.
 */
using System.ComponentModel;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Norrotec.Native.Effects;
using Norrotec.Native.Core;

[assembly: Xamarin.Forms.ExportEffect(typeof(Norrotec.Native.Droid.Effects.ComposedEntry), nameof(Norrotec.Native.Effects.KeyboardAccessoryEffect))]

namespace Norrotec.Native.Droid.Effects
{
    // Reference: https://stackoverflow.com/a/46043467/389060
    // A Toolbar item should be used instead (check Behaviours)
    public class ComposedEntry : PlatformEffect
    {
        /// <summary>
        /// Shared by every instance; holds the last composer that reported a focused entry, or
        /// null.
        /// </summary>
        public static IComposeEntries Current;
        protected virtual IComposeEntries Composer { get; set; }

        protected override void OnAttached()
        {
            CoreUtility.ExecuteMethod("ComposedEntry.OnAttached", () =>
            {
                // Null when the element does not implement IComposeEntries, which turns later
                // focus changes into no-ops.
                Composer = Element as IComposeEntries;
            });
        }

        protected override void OnDetached()
        {
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            CoreUtility.ExecuteMethod("ComposedEntry.OnElementPropertyChanged", () =>
            {
                base.OnElementPropertyChanged(args);

                if (args.PropertyName == Xamarin.Forms.VisualElement.IsFocusedProperty.PropertyName)
                {
                    OnElementFocusChanged();
                }
            });
        }

        protected virtual void OnElementFocusChanged()
        {
            CoreUtility.ExecuteMethod("ComposedEntry.OnElementFocusChanged", () =>
            {
                var composer = Composer;
                if (composer != null)
                {
                    if (composer.HasFocusedEntry)
                    {
                        Current = composer;
                    }
                    else if (Current == composer)
                    {
                        // Cleared only when this composer is the one recorded, so losing focus
                        // here does not erase another composer that took focus in the meantime.
                        Current = null;
                    }
                }
            });
        }
    }

    #region Renderer support

    //ComposeEntryRenderers needs to implement OnTouchEvent method on
    //"Page Renderers" to handle touch events outside keyboard inputs
    public class ComposedEntryRenderer
    {
        public bool OnTouchEvent(MotionEvent e)
        {
            // Always returns true, so a caller that combines it with its own result gets that
            // result unchanged.
            return CoreUtility.ExecuteFunction<bool>("ComposedEntry.OnTouchEvent", () =>
            {
                return true;
            });
        }
    }

    #endregion
}
