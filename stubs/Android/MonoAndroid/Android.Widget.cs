// Stands in for Mono.Android's Android.Widget (TextView, EditText, Button, FrameLayout) and
// Android.Text (AfterTextChangedEventArgs): plain widgets holding their text and looks.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? "";
                // These event args carry no Editable, unlike Xamarin.Android's
                // AfterTextChangedEventArgs, so handlers read Text from the sender.
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public Typeface Typeface { get; set; }

        /// <summary>In scaled pixels.</summary>
        public float TextSize { get; set; }

        public int MaxHeight { get; private set; } = int.MaxValue;

        public int MinHeight { get; private set; }

        public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];

        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            CompoundDrawables = new[] { left, top, right, bottom };
        }

        public void SetMaxHeight(int maxPixels)
        {
            MaxHeight = maxPixels;
        }

        public void SetMinHeight(int minPixels)
        {
            MinHeight = minPixels;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public event EventHandler Click;

        /// <summary>A tap: runs the click listener.</summary>
        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}
