/*
 * Picks one of the five hint keys with ZzRandom, looks it up under the loading screen's
 * localization path, and toggles the panel directly. It never goes through MapWindow's Open and
 * Close, so no callback runs. Awake must run first, since it finds the Text.
 */
using I2.Loc;
using TMPro;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Map
{
    /// <summary>The loading screen ("Panel" with "Text", a random hint): it shows for ShowSeconds, then hides.</summary>
    public class LoadingUIManager : MapWindow
    {
        public const float ShowSeconds = 1f;

        private static readonly string[] Hints =
        {
            "LoadingStart_0", "LoadingStart_1", "LoadingStart_2", "LoadingStart_3", "LoadingStart_4"
        };

        private TextMeshProUGUI _text;

        protected override void Awake()
        {
            base.Awake();
            _text = _panel.transform.Find("Text").GetComponent<TextMeshProUGUI>();
        }

        public void SetWindowActive()
        {
            _text.text = ScriptLocalization.Get("Data/MapInScript/LoadingUIManager/" + Hints[ZzRandom.Range(0, Hints.Length)]);
            _panel.SetActive(true);
            // Each call schedules its own hide, so two calls one second apart hide the panel when
            // the first timer fires.
            Invoke(nameof(SetWindowNative), ShowSeconds);
        }

        private void SetWindowNative()
        {
            _panel.SetActive(false);
        }
    }
}
