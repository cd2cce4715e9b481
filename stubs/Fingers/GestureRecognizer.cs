/*
 * Stand-in for Digital Ruby's Fingers gestures: the recognizer and touch types that the game's
 * gesture delegates name.
 */
namespace DigitalRubyShared
{
    public class GestureRecognizer
    {
        public GestureRecognizerState State { get; protected set; } = GestureRecognizerState.Possible;
    }

    public struct GestureTouch
    {
    }
}
