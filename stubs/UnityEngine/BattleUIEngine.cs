/*
 * Stand-in for more of the Unity engine, for the battle's UI: the Animator's update mode,
 * cross-fades, transitions and manual update (a state applies at once here, so no transition is
 * ever running), WaitForFixedUpdate, and the grey colour and colour scaling.
 */
namespace UnityEngine
{
    public enum AnimatorUpdateMode
    {
        Normal,
        AnimatePhysics,
        UnscaledTime
    }

    public partial class Animator
    {
        public AnimatorUpdateMode updateMode { get; set; }

        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) => Play(stateName);

        public bool IsInTransition(int layerIndex) => false;

        /// <summary>Evaluates the animator now; the states here already apply when played.</summary>
        public void Update(float deltaTime)
        {
        }
    }

    /// <summary>Resumes the coroutine at the next frame's fixed step.</summary>
    public sealed partial class WaitForFixedUpdate : YieldInstruction
    {
    }

    public partial struct Color
    {
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);

        public static Color operator *(Color a, float b) => new Color(a.r * b, a.g * b, a.b * b, a.a * b);
    }
}
