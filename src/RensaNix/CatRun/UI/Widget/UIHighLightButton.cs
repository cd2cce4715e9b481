/*
 * Adds a hover highlight to an animated button. The first SpriteRenderer found in its hierarchy is
 * shown on pointer enter and hidden on pointer exit, but only while EnableHighLight is true.
 * HighLight itself ignores that flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace RensaNix.CatRun.UI.Widget
{
    public class UIHighLightButton : UIAnimateButton, IPointerEnterHandler, IPointerExitHandler
    {
        private SpriteRenderer _imageHighLight;

        private bool _enableHighLight;

        public bool EnableHighLight
        {
            get { return _enableHighLight; }
            set { _enableHighLight = value; }
        }

        protected override void Awake()
        {
            base.Awake();
            // GetComponentInChildren also searches this object, and the first SpriteRenderer found
            // becomes the highlight; if none is found, HighLight does nothing.
            _imageHighLight = GetComponentInChildren<SpriteRenderer>();
            HighLight(false);
            // Highlighting is switched on here, overriding any value set before Awake.
            _enableHighLight = true;
        }

        public void HighLight(bool enable)
        {
            if (_imageHighLight != null) {
                _imageHighLight.gameObject.SetActive(enable);
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (_enableHighLight) {
                HighLight(true);
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (_enableHighLight) {
                HighLight(false);
            }
        }
    }

}
