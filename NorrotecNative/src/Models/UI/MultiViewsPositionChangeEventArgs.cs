/*
 * Event data for a move between several views. It holds the position before the move and the
 * position after it.
 */
namespace Norrotec.Native.Models.UI
{
    public class MultiViewsPositionChangeEventArgs
    {
        public MultiViewsPositionChangeEventArgs(int previousPosition, int currentPosition)
        {
            PreviousPosition = previousPosition;
            CurrentPosition = currentPosition;
        }

        public int PreviousPosition { get; set; }
        public int CurrentPosition { get; set; }
    }
}
