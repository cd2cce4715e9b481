/*
 * Stand-in for Thomas Hourdel's Colorful camera effects: the effects' settings are kept on the
 * camera, nothing is drawn.
 */
using UnityEngine;

namespace Colorful
{
    public partial class BrightnessContrastGamma : MonoBehaviour
    {
        public float Brightness;
    }

    public partial class GaussianBlur : MonoBehaviour
    {
        public float Amount;
    }
}
