/*
 * Serializable inspector entry pairing a key with text that describes image rows, plus a score
 * padding that the Range attribute limits to 0–0.5.
 */
using System;
using UnityEngine;

namespace DigitalRubyShared
{
    [Serializable]
    public struct ImageGestureRecognizerComponentScriptImageEntry
    {
        [Tooltip("Key")]
        public string Key;

        [Tooltip("Comma separated list of hex format ulong for each row, separated by newlines.")]
        [TextArea(1, 8)]
        public string Images;

        [Tooltip("Score padding, makes it easier to match")]
        [Range(0.0f, 0.5f)]
        public float ScorePadding;
    }
}
