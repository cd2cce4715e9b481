/*
 * Enums for Fingers gestures: the five D-pad regions, swipe directions, and when a swipe reports
 * its end. Up and Left swap positions between FingersDPadItem and SwipeGestureRecognizerDirection,
 * so their numeric values differ between the two enums.
 */
namespace DigitalRubyShared
{
    public enum FingersDPadItem
    {
        Up,
        Right,
        Down,
        Left,
        Center
    }

    public enum SwipeGestureRecognizerDirection
    {
        Left,
        Right,
        Down,
        Up,
        Any
    }

    public enum SwipeGestureRecognizerEndMode
    {
        /// <summary>End the swipe immediately when min dist / seconds is reached</summary>
        EndImmediately,

        /// <summary>Update the swipe continusously if possible</summary>
        EndContinusously,

        /// <summary>End the swipe when the finger is released</summary>
        EndWhenTouchEnds
    }
}
