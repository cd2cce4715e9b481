using DG.Tweening;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Map
{
    /// <summary>
    /// The map camera's brightness: 0 is full light, -100 dark. A level opens by lighting up
    /// from dark and closes by going dark.
    /// </summary>
    public class ControlUI3DCamera : GameManagerComponent
    {
        public const float LerpSeconds = 0.5f;

        private float _brightness = -100f;

        /// <summary>Moves the brightness by amount (kept in -100..0) over LerpSeconds, then calls back.</summary>
        public void StartLerpBrightness(EndAction onDone, float amount)
        {
            float target = UnityEngine.Mathf.Clamp(_brightness + amount, -100f, 0f);
            DOTween.To(() => _brightness, v => _brightness = v, target, LerpSeconds).OnComplete(() => onDone?.Invoke());
        }
    }
}
