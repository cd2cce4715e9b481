/*
 * Wraps a Button so that its child text fades while disabled; changes must go through
 * SetInteractable for the alpha to follow.
 */
using TMPro;
using UnityEngine.UI;

namespace RensaNix.CatRun.MainMenu
{
    /// <summary>
    /// 按钮和它的文字: 不可点击时文字变淡到设定的透明度
    /// </summary>
    public class UIWidgetButton
    {
        private readonly Button _button;
        private readonly TextMeshProUGUI _text;
        /// <summary>
        /// Defaults to 1, so a disabled button's text stays fully opaque until
        /// SetTextInteractableColorAlpha is called.
        /// </summary>
        private float _disabledAlpha = 1f;

        public UIWidgetButton(Button button)
        {
            _button = button;
            _text = button.GetComponentInChildren<TextMeshProUGUI>();
        }

        public void SetTextInteractableColorAlpha(float alpha)
        {
            _disabledAlpha = alpha;
            RefreshTextAlpha();
        }

        public void SetInteractable(bool interactable)
        {
            _button.interactable = interactable;
            RefreshTextAlpha();
        }

        private void RefreshTextAlpha()
        {
            // A button without a TextMeshProUGUI child is still toggled; only the fade is skipped.
            if (_text == null)
            {
                return;
            }
            var color = _text.color;
            color.a = _button.interactable ? 1f : _disabledAlpha;
            _text.color = color;
        }
    }
}
