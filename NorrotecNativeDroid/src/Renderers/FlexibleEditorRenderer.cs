/*
 * Android renderer for FlexibleEditor that removes the native editor's background, can dismiss the
 * keyboard when Return is typed, and applies minimum and maximum heights. OnElementChanged applies
 * all three on attach. OnElementPropertyChanged reapplies the dismiss or height logic when the
 * matching bindable property changes. Both read the editor's settings through the cached
 * _flexibleEntry field.
 */
using System.ComponentModel;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views.InputMethods;
using Android.Widget;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Norrotec.Native.Core;

[assembly: ExportRenderer(typeof(FlexibleEditor), typeof(Norrotec.Native.Droid.Renderers.FlexibleEditorRenderer))]
namespace Norrotec.Native.Droid.Renderers
{
    /// <summary>
    /// https://stackoverflow.com/questions/44705416/xamarin-forms-multi-line-editor-control-text-not-showing
    /// </summary>
    public class FlexibleEditorRenderer : EditorRenderer
    {
        /// <summary>
        /// Null when the attached Editor is not a FlexibleEditor; every helper that reads this
        /// field checks for null first.
        /// </summary>
        private FlexibleEditor _flexibleEntry;

        public FlexibleEditorRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            CoreUtility.ExecuteMethod("FlexibleEditorRenderer.OnElementChanged", () =>
            {
                base.OnElementChanged(e);

                // Nothing is applied while the renderer is detaching, and _flexibleEntry keeps its
                // previous value.
                if (e.NewElement == null)
                    return;

                _flexibleEntry = e.NewElement as FlexibleEditor;

                ApplyStyles();
                ApplyDismissLogic();
                // Heights are set on attach only when a limit is positive; with both at 0 the
                // native defaults stay.
                if (_flexibleEntry != null && (_flexibleEntry.MaxHeight > 0 || _flexibleEntry.MinHeight > 0))
                {
                    ApplyHeightLogic();
                }
            });
        }

        public void HideKeyboard()
        {
            CoreUtility.ExecuteMethod("FlexibleEditorRenderer.HideKeyboard", () =>
            {
                var imm = (InputMethodManager)this.Context.GetSystemService(Android.Content.Context.InputMethodService);
                // Hides only when the input method is taking text and a view in the current
                // activity has focus.
                if (imm.IsAcceptingText && Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.CurrentFocus != null)
                {
                    Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.HideKeyboard(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.CurrentFocus);
                }
            });
        }

        private void ApplyStyles()
        {
            CoreUtility.ExecuteMethod("FlexibleEditorRenderer.ApplyStyles", () =>
            {
                var gd = new GradientDrawable();
                // A transparent GradientDrawable replaces the platform's default editor
                // background, which also removes its underline.
                gd.SetColor((int)Android.Graphics.Color.Transparent);
                Control.Background = gd;
            });
        }

        private void ApplyDismissLogic()
        {
            CoreUtility.ExecuteMethod("FlexibleEditorRenderer.ApplyDismissLogic", () =>
            {
                if (_flexibleEntry != null)
                {
                    // Unsubscribing first keeps the handler attached at most once, however many
                    // times this runs; if DismissOnReturn is false, it stays detached.
                    EditText.AfterTextChanged -= EditText_AfterTextChanged;
                    if (_flexibleEntry.DismissOnReturn)
                    {
                        EditText.AfterTextChanged += EditText_AfterTextChanged;
                    }
                }
            });
        }

        private void EditText_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            CoreUtility.ExecuteMethod("FlexibleEditorRenderer.EditText_AfterTextChanged", () =>
            {
                if (EditText.Text.Contains("\n"))
                {
                    // For example, typing Return after abc leaves abc followed by a newline, which
                    // becomes abc. This assignment raises AfterTextChanged again, but the text no
                    // longer contains a newline, so the handler stops there.
                    EditText.Text = EditText.Text.Replace("\n", "");
                    HideKeyboard();
                    EditText.ClearFocus();
                }
            });
        }

        private void ApplyHeightLogic()
        {
            CoreUtility.ExecuteMethod("FlexibleEditorRenderer.ApplyHeightLogic", () =>
            {
                if (_flexibleEntry != null)
                {
                    // Each limit is checked on its own, so setting only MinHeight still resets the
                    // maximum to MatchParent.
                    if (_flexibleEntry.MaxHeight > 0)
                    {
                        EditText.SetMaxHeight(_flexibleEntry.MaxHeight);
                    }
                    else
                    {
                        // A zero or negative MaxHeight passes MatchParent, which is -1, instead of
                        // a pixel value.
                        EditText.SetMaxHeight(Android.Views.ViewGroup.LayoutParams.MatchParent);
                    }

                    if (_flexibleEntry.MinHeight > 0)
                    {
                        EditText.SetMinHeight(_flexibleEntry.MinHeight);
                    }
                    else
                    {
                        EditText.SetMinHeight(Android.Views.ViewGroup.LayoutParams.MatchParent);
                    }
                }
            });
        }

        /// <summary>
        /// Height is applied when MaxHeight or MinHeight changes, and also when the element is
        /// first attached with a limit set.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CoreUtility.ExecuteMethod("FlexibleEditorRenderer.OnElementPropertyChanged", () =>
            {
                base.OnElementPropertyChanged(sender, e);

                // The three checks are independent, and a change to either height property
                // recomputes both limits.
                if (e.PropertyName == FlexibleEditor.DismissOnReturnProperty.PropertyName)
                {
                    ApplyDismissLogic();
                }

                if (e.PropertyName == FlexibleEditor.MaxHeightProperty.PropertyName)
                {
                    ApplyHeightLogic();
                }

                if (e.PropertyName == FlexibleEditor.MinHeightProperty.PropertyName)
                {
                    ApplyHeightLogic();
                }
            });
        }
    }
}
