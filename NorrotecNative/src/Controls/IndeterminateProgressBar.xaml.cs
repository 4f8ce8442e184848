using System;
using System.Threading;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IndeterminateProgressBar : BaseContentView
    {
        #region Static Properties

        /// <summary>
        /// The bindable property for the Progressing property. 
        /// </summary>
        public static readonly BindableProperty
        ProgressingProperty = BindableProperty.Create(
            propertyName: "Progressing",
            returnType: typeof(bool),
            declaringType: typeof(IndeterminateProgressBar),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnProgressingPropertyChanged);

        /// <summary>
        /// Tick length of the fill loop in milliseconds; with STEP_VALUE a full sweep takes 100
        /// ticks, about 5 seconds.
        /// </summary>
        public const int INTERVAL_MS = 50;

        /// <summary>
        /// Scale 2 on an integer of 1 gives 0.01, i.e. one percent of the bar per tick.
        /// </summary>
        public static readonly decimal STEP_VALUE = new decimal(0001, 0, 0, false, 2);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="IndeterminateProgressBar"/> class.
        /// </summary>
        public IndeterminateProgressBar() : base(nameof(IndeterminateProgressBar))
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the cancellation token source.
        /// </summary>
        /// <value>The cancellation token source.</value>
        public CancellationTokenSource CancellationTokenSource { get; set; }

        //the current % value
        public decimal Value { get; set; }

        #region Bindable Property Changed Handlers

        /// <summary>
        /// Handles the change of the Progressing bindable property.
        /// </summary>
        /// <param name="bindable">Represents an object that is bound to a view model.</param>
        /// <param name="oldValue">The old value of the bindable property.</param>
        /// <param name="newValue">The new value of the bindable property.</param>
        private static void OnProgressingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Runs for every change, whether it comes from a binding update or the Progressing
            // setter.
            CoreUtility.ExecuteMethod("IndeterminateProgressBar.OnProgressingPropertyChanged", () =>
            {
                if (bindable is IndeterminateProgressBar indeterminateProgressBar
                && oldValue != newValue)
                {
                    indeterminateProgressBar.ToggleProgressing((bool)newValue);
                }
            });
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Get or sets the value for whether the bar is progressing or not
        /// </summary>
        /// <value>True if IndeterminateProgressBar is progressing</value>
        public bool Progressing
        {
            get { return (bool)base.GetValue(ProgressingProperty); }
            set { base.SetValue(ProgressingProperty, value); }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Toggles the progressing object's visibility based on the progressing bit.
        /// </summary>
        /// <param name="progressing">Whether the setting is true or false</param>
        protected void ToggleProgressing(bool progressing)
        {
            base.ExecuteMethod("ToggleProgressing", () =>
            {
                //start animation
                if (progressing)
                {
                    this.progressBar.IsVisible = true;
                    // A fresh source is created on every start so that a previous stop, which
                    // cancelled the old source, does not end the new loop.
                    this.CancellationTokenSource = new CancellationTokenSource();
                    // The loop runs off the UI thread; every visual change inside it is marshalled
                    // back to the main thread.
                    Task.Run(() =>
                    {
                        return RunAnimation(this.CancellationTokenSource.Token);
                    }, this.CancellationTokenSource.Token);
                }
                else
                {
                    //sure since progress bar updates are done in diff threads, let us make sure here it is on main
                    ExecuteMethodOnMainThread("ToggleProgressing", () =>
                    {
                        this.progressBar.IsVisible = false;
                    });
                    // Cancelling stops the loop at its next check; the bar is hidden first so it
                    // disappears even if a tick is still pending.
                    if (this.CancellationTokenSource != null) this.CancellationTokenSource.Cancel();
                }
            });
        }

        /// <summary>
        /// Runs the animation.
        /// </summary>
        /// <returns>Whether animation completes or was cancelled</returns>
        /// <param name="token">The cancellation token</param>
        protected Task RunAnimation(CancellationToken token)
        {
            return base.ExecuteMethodAsync("RunAnimation", async () =>
            {
                // Shown again here in case the loop starts while the bar is hidden.
                ExecuteMethodOnMainThread("RunAnimation",
                    () =>
                    {
                        this.progressBar.IsVisible = true;
                    });//if it is not showing, let us show it here.

                // Both conditions are checked so the loop ends either on cancellation or when
                // Progressing turns false without a cancel.
                while (this.Progressing && !token.IsCancellationRequested)
                {
                    await Task.Delay(INTERVAL_MS);

                    //we need progress value of more than 0 to show it
                    if (this.Value == 1.0M)
                    {
                        this.Value = STEP_VALUE;
                    }
                    else if ((this.Value + STEP_VALUE) >= 1)
                    {
                        this.Value = 1;
                    }
                    else
                    {
                        this.Value += STEP_VALUE;
                    }

                    ExecuteMethodOnMainThread("RunAnimation",
                    () =>
                    {
                        // Decimal is used for the running value so repeated 0.01 steps add up
                        // exactly to 1; it is converted to double only for the control.
                        this.progressBar.Progress = (double)this.Value;
                    });
                }
            });
        }

        #endregion
    }
}
