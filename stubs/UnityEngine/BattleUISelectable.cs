/*
 * Stand-in for more of Unity's UI Selectable, for buttons that tint extra graphics
 * (UIMultipleImageButton): the selection states, the transition settings and a graphic's colour
 * cross-fade (done at once here). Nothing here draws; the state transitions are not raised.
 */
namespace UnityEngine.UI
{
    public partial struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public Color disabledColor;
        public float colorMultiplier;
        public float fadeDuration;
    }

    public partial struct SpriteState
    {
        public Sprite highlightedSprite;
        public Sprite pressedSprite;
        public Sprite disabledSprite;
    }

    public partial class AnimationTriggers
    {
        public string normalTrigger = "Normal";
        public string highlightedTrigger = "Highlighted";
        public string pressedTrigger = "Pressed";
        public string disabledTrigger = "Disabled";
    }

    public partial class Selectable
    {
        public enum Transition
        {
            None,
            ColorTint,
            SpriteSwap,
            Animation
        }

        protected enum SelectionState
        {
            Normal,
            Highlighted,
            Pressed,
            Selected,
            Disabled
        }

        public ColorBlock colors { get; set; } = new ColorBlock
        {
            normalColor = Color.white,
            highlightedColor = Color.white,
            pressedColor = Color.white,
            disabledColor = Color.gray,
            colorMultiplier = 1f,
            fadeDuration = 0.1f
        };

        public SpriteState spriteState { get; set; }

        public AnimationTriggers animationTriggers { get; set; } = new AnimationTriggers();

        public Transition transition { get; set; } = Transition.ColorTint;

        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
        }
    }

    public partial class Graphic
    {
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) =>
            color = useAlpha ? targetColor : new Color(targetColor.r, targetColor.g, targetColor.b, color.a);
    }
}
