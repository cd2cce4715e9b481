/*
 * Gesture recognizer states each take a separate bit, 1 to 32, so several can be tested in one
 * mask; the delegates report state changes and touch updates.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DigitalRubyShared
{
    public enum GestureRecognizerState
    {
        Possible = 1,
        Began = 2,
        Executing = 4,
        Ended = 8,
        EndPending = 16,
        Failed = 32
    }

    public delegate void GestureRecognizerStateUpdatedDelegate(GestureRecognizer gesture);
    public delegate void GestureRecognizerUpdated(GestureRecognizer gesture, ICollection<GestureTouch> touches);
}
