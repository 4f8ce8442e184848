/*
 * Drives a Lottie animation view, ltTest, on a sample page. A lazily created command runs a timed
 * sequence that loops one frame range, pauses, then loops a second range. Change notifications for
 * Progress print the view's current frame to the console.
 */
using System.Threading.Tasks;
using Lottie.Forms;
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Pages
{
    public partial class SamplePage : BaseContentPage
    {
        public SamplePage() : base("SamplePage")
        {
            InitializeComponent();
        }

        public int Counter { get; set; }

        private double _progress;
        public double Progress
        {
            get => _progress;
            set => SetProperty(ref _progress, value);
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            ExecuteMethod(nameof(OnPropertyChanged), () =>
            {
                base.OnPropertyChanged(propertyName);
                // Only Progress logs the frame; every other name just reaches the base handler.
                if (propertyName == nameof(Progress))
                {
                    System.Console.WriteLine($"Frame: {ltTest.Frame}");
                }
            });
        }

        private Command _lottieTappedCommand;
        /// <summary>
        /// Built on first access and reused afterwards, so every binding gets the same Command
        /// instance.
        /// </summary>
        public Command LottieTappedCommand => _lottieTappedCommand ??
                                              (_lottieTappedCommand = new Command(async () => await LottieTapped()));
        
        public async Task LottieTapped ()
        { 
            // Takes about nine seconds: three looping frames 0 to 30, three stopped, three looping
            // frames 31 to 60.
            await ExecuteMethodAsync(nameof(LottieTapped), async () =>
            {
                ltTest.PlayMinAndMaxFrame(0, 30);
                ltTest.RepeatMode = RepeatMode.Infinite;
                await Task.Delay(3000);
                ltTest.StopAnimation();
                
                await Task.Delay(3000);
                
                ltTest.PlayMinAndMaxFrame(31, 60);
                ltTest.RepeatMode = RepeatMode.Infinite;
                await Task.Delay(3000);
                ltTest.StopAnimation();
            });
        }
    }
}
