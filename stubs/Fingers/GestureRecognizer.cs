/*
 * Stand-in for Digital Ruby's Fingers gestures. No touch screen is here: the host is the finger.
 * A tap or long-press component on an object (its GestureView) tells its listeners each state of
 * the gesture that the host raises on it: a tap ends at once, a long press begins and later ends.
 */
using UnityEngine;
using UnityEngine.Events;

namespace DigitalRubyShared
{
    public partial class GestureRecognizer
    {
        public GestureRecognizerState State { get; internal set; } = GestureRecognizerState.Possible;
    }

    public partial struct GestureTouch
    {
    }

    public partial class GestureRecognizerComponentStateUpdatedEvent : UnityEvent<GestureRecognizer>
    {
    }

    public abstract partial class GestureRecognizerComponentScriptBase : MonoBehaviour
    {
        public GameObject GestureView;

        public GestureRecognizerComponentStateUpdatedEvent GestureStateUpdated = new GestureRecognizerComponentStateUpdatedEvent();

        public GestureRecognizer Gesture { get; } = new GestureRecognizer();

        /// <summary>The finger: the gesture reaches this state and the listeners are told.</summary>
        public void Raise(GestureRecognizerState state)
        {
            Gesture.State = state;
            GestureStateUpdated.Invoke(Gesture);
        }
    }

    public partial class TapGestureRecognizerComponentScript : GestureRecognizerComponentScriptBase
    {
    }

    public partial class LongPressGestureRecognizerComponentScript : GestureRecognizerComponentScriptBase
    {
    }
}
