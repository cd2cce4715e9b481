/*
 * Extension methods on Animator that forward playback to the shared AnimationHelper instance. They
 * return either a started Coroutine, with an optional completion callback, or an IEnumerator that
 * a caller can yield or convert to an observable.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Utility
{
    public static class AnimatorExtensions
    {
        public static Coroutine PlayAnimation(this Animator animator, string animationName, AnimationHelper.OnAnimationComplete onAnimationComplete)
        {
            return AnimationHelper.Instance.PlayAnimation(animator, animationName, onAnimationComplete);
        }

        public static Coroutine PlayAnimation(this Animator animator, string animationName)
        {
            return AnimationHelper.Instance.PlayAnimation(animator, animationName);
        }

        /// <summary>
        /// Because this is an iterator, nothing plays until the enumerator is first advanced.
        /// </summary>
        public static IEnumerator PlayAnimationCoroutine(this Animator animator, string animationName)
        {
            yield return AnimationHelper.Instance.PlayAnimationCoroutine(animator, animationName, null);
        }
    }
}
