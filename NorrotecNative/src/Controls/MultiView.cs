/*
 * Shows one view at a time from a bindable collection, switching by position or by view reference,
 * and can slide the old view out and fade the new one in. Changes to Views, CurrentPosition and
 * CurrentView all arrive through the OnPropertyChanged override. It records the displayed view's
 * index in _previousPosition, picks the view to show, passes it to ApplyViewAsync and then raises
 * PositionChanged. A CurrentView change that lands on a different index becomes a CurrentPosition
 * change, so the position handler does that work. MoveToNextView and MoveToPreviousView only step
 * CurrentPosition and rely on the same handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Norrotec.Native.Controls
{

    /// <summary>
    /// Content is replaced on each switch, so the displayed child is always one of the Views items
    /// or, briefly during a transition, a wrapper around the outgoing one.
    /// </summary>
    public class MultiView :

        /// <summary>
        /// A multi view control
        /// </summary>
        BaseContentView
    {
        #region Static Properties
        /// <summary>
        /// The bindable property for the Views property. 
        /// </summary>
        public static readonly BindableProperty
        ViewsProperty = BindableProperty.Create(
            propertyName: "Views",
            returnType: typeof(IEnumerable),
            declaringType: typeof(MultiView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The bindable property for the CurrentPosition property. 
        /// </summary>
        public static readonly BindableProperty
        CurrentPositionProperty = BindableProperty.Create(
            propertyName: "CurrentPosition",
            returnType: typeof(int),
            declaringType: typeof(MultiView),
            defaultValue: 0,
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The bindable property for the CurrentView property. 
        /// </summary>
        public static readonly BindableProperty

        CurrentViewProperty = BindableProperty.Create(
            propertyName: "CurrentView",
            returnType: typeof(View),
            declaringType: typeof(MultiView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The bindable property for the ShouldAnimate property.
        /// </summary>
        public static readonly BindableProperty
        ShouldAnimateProperty = BindableProperty.Create(
            propertyName: "ShouldAnimate",
            returnType: typeof(bool),
            declaringType: typeof(MultiView),
            defaultValue: true,
            defaultBindingMode: BindingMode.OneWay);
        #endregion

        /// <summary>
        /// Index of the view shown before the current change, taken from Content's place in Views.
        /// A value of -1 means no earlier view is known, which makes RunTransitionAnimationAsync
        /// skip the outgoing animation.
        /// </summary>
        private int _previousPosition = -1;

        public MultiView() : base(nameof(MultiView))
        {
        }

        #region Public Events

        /// <summary>
        /// Raised with the old and new indexes after a view has been applied, and only when the two
        /// differ.
        /// </summary>
        public event EventHandler<MultiViewsPositionChangeEventArgs> PositionChanged;

        #endregion

        #region Public Properties()

        /// <summary>
        /// Gets or sets the views.
        /// </summary>
        /// <value>The views.</value>
        public IEnumerable Views
        {
            get
            {
                return (IEnumerable)this.GetValue(ViewsProperty);
            }
            set
            {
                this.SetValue(ViewsProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Current Position.
        /// </summary>
        /// <value>The Current Position.</value>
        public int CurrentPosition
        {
            get
            {
                return (int)this.GetValue(CurrentPositionProperty);
            }
            set
            {
                this.SetValue(CurrentPositionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Current View.
        /// </summary>
        /// <value>The current view.</value>
        public View CurrentView
        {
            get
            {
                return (View)this.GetValue(CurrentViewProperty);
            }
            set
            {
                this.SetValue(CurrentViewProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the should animate
        /// </summary>
        public bool ShouldAnimate
        {
            get
            {
                return (bool)GetValue(ShouldAnimateProperty);
            }
            set
            {
                SetValue(ShouldAnimateProperty, value);
            }
        }

        #endregion

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            ExecuteMethodAsync("OnPropertyChanged", async () =>
            {
                base.OnPropertyChanged(propertyName);

                if (propertyName == CurrentPositionProperty.PropertyName)
                {
                    if (this.Views != null)
                    {
                        // Read from what is actually on screen rather than from the old property
                        // value, so it stays correct even when Content was set another way.
                        _previousPosition = this.Views.GetList().IndexOf(this.Content);

                        // Accepts only 0 through count minus one; with three views, positions 0, 1
                        // and 2 pass and 5 does not.
                        if (this.CurrentPosition >= 0
                    && this.CurrentPosition <= this.Views.EnumberableCount() - 1)
                        {
                            if (_previousPosition != this.CurrentPosition)
                            {
                                var view = this.Views.GetItemAt(this.CurrentPosition) as View;

                                await this.ApplyViewAsync(view);
                                RaisePositionChanged();
                            }
                        }
                        else
                        {
                            // An out-of-range position, such as 5 with three views, is rewritten
                            // to the displayed view's index. That set re-enters this handler,
                            // which then sees no change and stops.
                            this.CurrentPosition = this.Views.GetList().IndexOf(this.Content);
                        }
                    }
                }
                else if (propertyName == CurrentViewProperty.PropertyName)
                {
                    if (this.Views != null)
                    {
                        // Matches by reference, so a view that is not in Views gives null here.
                        View newView = this.Views.GetList().FirstOrDefault(v => v == CurrentView) as View;

                        if (this.Content != newView)
                        {
                            int newPosition = this.Views.GetList().IndexOf(newView);

                            // A null match falls through to the else branch, where ApplyViewAsync
                            // ignores it and only the event check runs.
                            if (newView != null && this.CurrentPosition != newPosition)
                            {
                                // The position handler applies the view and raises PositionChanged.
                                this.CurrentPosition = newPosition;
                            }
                            else
                            {
                                // Reached when the match is null or already sits at
                                // CurrentPosition, so the view is applied without any change to
                                // the position.
                                _previousPosition = this.Views.GetList().IndexOf(this.Content);
                                await this.ApplyViewAsync(newView);
                                RaisePositionChanged();
                            }
                        }
                    }
                }
                else if ((propertyName == ViewsProperty.PropertyName)
                && (this.Views != null))
                {
                    // Shows the item at the existing position in the new collection.
                    // _previousPosition is not refreshed here, so the event compares against the
                    // value left by the last position or view change.
                    var view = this.Views.GetItemAt(this.CurrentPosition) as View;

                    await this.ApplyViewAsync(view);
                    RaisePositionChanged();
                }
            });
        }

        #region Private Methods

        protected void RaisePositionChanged()
        {
            ExecuteMethod("RaisePositionChanged", () =>
            {
                // With _previousPosition still -1 before any change, the first real switch to
                // position 0 reports -1 to 0.
                if (this._previousPosition != this.CurrentPosition)
                {
                    PositionChanged?.Invoke(this, new MultiViewsPositionChangeEventArgs(this._previousPosition, this.CurrentPosition));
                }
            });
        }

        /// <summary>
        /// Moves to the next view.
        /// </summary>
        public void MoveToNextView()
        {
            base.ExecuteMethod("MoveToNextView", () =>
            {
                // Only changes the property; the position handler applies the new view, so calling
                // this on the last view does nothing.
                if (this.CurrentPosition < this.Views.EnumberableCount() - 1)
                {
                    this.CurrentPosition += 1;
                }
            });
        }

        /// <summary>
        /// Moves to the previous view.
        /// </summary>
        public void MoveToPreviousView()
        {
            base.ExecuteMethod("MoveToPreviousView", () =>
            {
                // Stops at index 0; as with the forward move, the view switch happens in the
                // position handler.
                if (this.CurrentPosition > 0)
                {
                    this.CurrentPosition -= 1;
                }
            });
        }

        private Task RunTransitionAnimationAsync(View newView)
        {
            return base.ExecuteMethodAsync("RunTransitionAnimationAsync", async () =>
            {
                if (this._previousPosition == -1
                 || this.Content is null) return;

                //what travel distance(left or right) of view will be
                double left = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * .5;

                // Wraps the outgoing content in a fresh ContentView and makes that wrapper the
                // Content, so the wrapper is what slides and fades.
                var contentView = new ContentView { Content = this.Content };
                this.Content = contentView;

                // Moving forward slides the old view left and moving back slides it right, both
                // over 200 ms. Equal positions skip the animation.
                if (this._previousPosition < CurrentPosition)
                {
                    await Task.WhenAll(contentView.TranslateTo(-left, 0, 200, Easing.Linear),
                        contentView.FadeTo(0, 200, Easing.Linear));
                }
                else if (this._previousPosition > CurrentPosition)
                {
                    await Task.WhenAll(contentView.TranslateTo(left, 0, 200, Easing.Linear),
                        contentView.FadeTo(0, 200, Easing.Linear));
                }
            });
        }

        private Task ApplyViewAsync(View view)
        {
            return base.ExecuteMethodAsync("ApplyViewAsync", async () =>
            {
                if (view != null)
                {
                    // The outgoing animation finishes first. The new view is then attached fully
                    // transparent and faded in over 200 ms, so the two views never show at once.
                    if (ShouldAnimate)
                    {
                        await this.RunTransitionAnimationAsync(view);
                        view.Opacity = 0;
                        this.Content = view;
                        await view.FadeTo(1, 200, Easing.Linear);
                    }
                    else
                    {
                        this.Content = view;
                    }

                    // Sets the view's own binding context explicitly after attaching it, so the
                    // context this MultiView passes down to its content does not replace it.
                    this.Content.BindingContext = view.BindingContext;
                }
            });
        }

        #endregion
    }
}
