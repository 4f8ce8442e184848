// Stand-in for the NuGet package Com.Airbnb.Xamarin.Forms.Lottie (Lottie.Forms: After Effects
// animations), which no registry here serves. It keeps the members NorrotecNative calls.
// The device stand-in draws no animations; an animation plays for as long as its file says (its
// frames over its frame rate, over Speed; the app's assets are the Assets folder next to the app,
// as on the phone; a file that is not there plays for no time). A play ends, after RepeatCount
// more passes, on the UI thread with Frame and Progress at its end and OnFinishedAnimation raised;
// with RepeatMode.Infinite it plays until paused or stopped and never ends. AutoPlay starts it once
// the view is set up. Command runs when the view is tapped (Click), as in Lottie.Forms.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

// The XAML names this namespace with assembly=Lottie.Forms; this one assembly answers for it.
[assembly: XmlnsDefinition("clr-namespace:Lottie.Forms;assembly=Lottie.Forms", "Lottie.Forms")]

namespace Lottie.Forms
{
    public enum RepeatMode
    {
        Restart = 0,
        Reverse = 1,
        Infinite = 2
    }

    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(nameof(Animation), typeof(object), typeof(AnimationView), propertyChanged: (b, o, n) => ((AnimationView)b).AutoPlayWhenSetUp());

        public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(AnimationView), true);

        public static readonly BindableProperty RepeatModeProperty = BindableProperty.Create(nameof(RepeatMode), typeof(RepeatMode), typeof(AnimationView), RepeatMode.Restart);

        public static readonly BindableProperty RepeatCountProperty = BindableProperty.Create(nameof(RepeatCount), typeof(int), typeof(AnimationView), 0);

        public static readonly BindableProperty SpeedProperty = BindableProperty.Create(nameof(Speed), typeof(float), typeof(AnimationView), 1f);

        public static readonly BindableProperty FrameProperty = BindableProperty.Create(nameof(Frame), typeof(int), typeof(AnimationView), 0);

        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(float), typeof(AnimationView), 0f);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AnimationView));

        // Each play, pause or stop starts a new run; the end still pending for an older run is dropped.
        int _run;
        bool _autoPlayPending;

        public event EventHandler OnFinishedAnimation;

        /// <summary>The animation file (an asset path such as animations/x.json).</summary>
        public object Animation
        {
            get { return GetValue(AnimationProperty); }
            set { SetValue(AnimationProperty, value); }
        }

        public bool AutoPlay
        {
            get { return (bool)GetValue(AutoPlayProperty); }
            set { SetValue(AutoPlayProperty, value); }
        }

        public RepeatMode RepeatMode
        {
            get { return (RepeatMode)GetValue(RepeatModeProperty); }
            set { SetValue(RepeatModeProperty, value); }
        }

        public int RepeatCount
        {
            get { return (int)GetValue(RepeatCountProperty); }
            set { SetValue(RepeatCountProperty, value); }
        }

        public float Speed
        {
            get { return (float)GetValue(SpeedProperty); }
            set { SetValue(SpeedProperty, value); }
        }

        /// <summary>The frame shown.</summary>
        public int Frame
        {
            get { return (int)GetValue(FrameProperty); }
            set { SetValue(FrameProperty, value); }
        }

        /// <summary>How far into the animation the frame shown is, 0 to 1.</summary>
        public float Progress
        {
            get { return (float)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }

        /// <summary>Run when the view is tapped.</summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>A tap on the view (the device stand-in calls this).</summary>
        public void Click()
        {
            if (Command?.CanExecute(null) == true)
                Command.Execute(null);
        }

        public void PlayAnimation()
        {
            var file = Composition.Read(Animation);
            Play(file, file.InPoint, file.OutPoint);
        }

        public void PlayMinAndMaxFrame(int minFrame, int maxFrame)
        {
            Play(Composition.Read(Animation), minFrame, maxFrame);
        }

        public void PauseAnimation()
        {
            Interlocked.Increment(ref _run);
        }

        public void StopAnimation()
        {
            Interlocked.Increment(ref _run);
            Frame = 0;
            Progress = 0f;
        }

        void Play(Composition file, double fromFrame, double toFrame)
        {
            var run = Interlocked.Increment(ref _run);
            Frame = (int)fromFrame;

            var pass = file.FrameRate > 0 && Speed > 0 ? (toFrame - fromFrame) / file.FrameRate / Speed : 0;
            var seconds = Math.Max(0, pass) * (RepeatCount + 1d);
            if (RepeatMode == RepeatMode.Infinite || seconds >= TimeSpan.FromDays(24).TotalSeconds)
                return;

            Task.Delay(TimeSpan.FromSeconds(seconds)).ContinueWith(_ => Device.BeginInvokeOnMainThread(() =>
            {
                if (run != _run)
                    return;

                Frame = (int)toFrame;
                Progress = file.OutPoint > file.InPoint ? (float)((toFrame - file.InPoint) / (file.OutPoint - file.InPoint)) : 1f;
                OnFinishedAnimation?.Invoke(this, EventArgs.Empty);
            }));
        }

        /// <summary>
        /// Playing starts once the view's properties are all set (the XAML may set AutoPlay after
        /// Animation), like the phone's view that starts when its animation has loaded.
        /// </summary>
        void AutoPlayWhenSetUp()
        {
            if (_autoPlayPending || Animation == null)
                return;

            _autoPlayPending = true;
            Device.BeginInvokeOnMainThread(() =>
            {
                _autoPlayPending = false;
                if (AutoPlay && Animation != null)
                    PlayAnimation();
            });
        }

        /// <summary>The timing of an animation file: frame rate (fr), first (ip) and end (op) frame.</summary>
        struct Composition
        {
            public double FrameRate;
            public double InPoint;
            public double OutPoint;

            public static Composition Read(object animation)
            {
                var path = animation is string name ? Path.Combine(AppContext.BaseDirectory, "Assets", name) : null;
                if (path == null || !File.Exists(path))
                    return default(Composition);

                var json = JObject.Parse(File.ReadAllText(path));
                return new Composition { FrameRate = json.Value<double>("fr"), InPoint = json.Value<double>("ip"), OutPoint = json.Value<double>("op") };
            }
        }
    }
}
