/*
 * Button that, after running Unity's own state transition, also cross-fades every Graphic in
 * ExternalGraphics to the tint for the new selection state, scaled by colorMultiplier.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RensaNix.CatRun.UI.Widget
{
    public class UIMultipleImageButton : Button
    {
        public List<Graphic> ExternalGraphics;

        protected override void DoStateTransition(SelectionState state, bool instant)
        {
            // The base call handles the button's own target graphic first; the extra graphics
            // follow.
            base.DoStateTransition(state, instant);

            Color tintColor;
            Sprite transitionSprite;
            string triggerName;

            switch (state)
            {
                case SelectionState.Normal:
                    tintColor = colors.normalColor;
                    transitionSprite = null;
                    triggerName = animationTriggers.normalTrigger;
                    break;
                case SelectionState.Highlighted:
                    tintColor = colors.highlightedColor;
                    transitionSprite = spriteState.highlightedSprite;
                    triggerName = animationTriggers.highlightedTrigger;
                    break;
                case SelectionState.Pressed:
                    tintColor = colors.pressedColor;
                    transitionSprite = spriteState.pressedSprite;
                    triggerName = animationTriggers.pressedTrigger;
                    break;
                case SelectionState.Selected:
                    tintColor = colors.selectedColor;
                    transitionSprite = spriteState.selectedSprite;
                    triggerName = animationTriggers.selectedTrigger;
                    break;
                case SelectionState.Disabled:
                    tintColor = colors.disabledColor;
                    transitionSprite = spriteState.disabledSprite;
                    triggerName = animationTriggers.disabledTrigger;
                    break;
                default:
                    tintColor = Color.black;
                    transitionSprite = null;
                    triggerName = string.Empty;
                    break;
            }

            // On an inactive object it returns before tweening, and before the transition check
            // can throw.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            switch (transition)
            {
                case Transition.ColorTint:
                    // Color times float scales all four channels. For example, a pressedColor of
                    // (0.5, 0.5, 0.5, 1) with colorMultiplier 2 becomes (1, 1, 1, 2).
                    TweenColor(tintColor * colors.colorMultiplier, instant);
                    break;

                default:
                    // Every other transition mode, None included, throws NotSupportedException
                    // once the object is active.
                    throw new NotSupportedException();
            }
        }

        private void TweenColor(Color targetColor, bool instant)
        {
            if (ExternalGraphics != null && ExternalGraphics.Count > 0)
            {
                foreach (var graphic in ExternalGraphics)
                {
                    // instant uses a zero duration, otherwise colors.fadeDuration; the fade
                    // ignores time scale and includes alpha. A null or empty list does nothing.
                    graphic.CrossFadeColor(targetColor, instant ? 0f : colors.fadeDuration, true, true);
                }
            }
        }
    }
}
