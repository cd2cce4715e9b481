using System.Collections;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.GameFramework.Base
{
    /// <summary>
    /// Helper class to assist with playing animation.
    /// </summary>
    public class AnimationHelper : SingletonBehaviour<AnimationHelper>
    {
        /// <summary>
        /// Called when the animation has been completed.
        /// </summary>
        public delegate void OnAnimationComplete();

        /// <summary>
        /// 播放动画，然后执行回调
        /// </summary>
        /// <param name="animator"></param>
        /// <param name="animationName"></param>
        /// <param name="onAnimationComplete"></param>
        /// <returns></returns>
        public Coroutine PlayAnimation(Animator animator, string animationName, OnAnimationComplete onAnimationComplete)
        {
            return StartCoroutine(PlayAnimationCoroutine(animator, animationName, onAnimationComplete));
        }
        
        /// <summary>
        /// 简单地播放动画
        /// </summary>
        /// <param name="animator"></param>
        /// <param name="animationName"></param>
        /// <returns></returns>
        public Coroutine PlayAnimation(Animator animator, string animationName)
        {
            return StartCoroutine(PlayAnimationCoroutine(animator, animationName, null));
        }

        /// <summary>
        /// Coroutine function that does the actual work of playing an animation.
        /// </summary>
        /// <param name="animator">The animator on which to call playback.</param>
        /// <param name="animationName">The name of the animation to play.</param>
        /// <param name="onAnimationComplete">The function to use as a callback on animation completion.</param>
        /// <returns>The coroutine.</returns>
        public IEnumerator PlayAnimationCoroutine(Animator animator, string animationName, OnAnimationComplete onAnimationComplete)
        {
            animator.Play(animationName);

            // Wait until the proper animation is actually playing.
            while (!animator.GetCurrentAnimatorStateInfo(0).IsName(animationName))
            {
                yield return null;
            }

            AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            // This will generally be pretty close. Playback is not guaranteed to last exactly this long, but it's very close.
            float waitTime = stateInfo.length * (1 - (stateInfo.normalizedTime % 1));

            yield return new WaitForSeconds(waitTime);

            if (onAnimationComplete != null)
            {
                onAnimationComplete();
            }
        }        
    }
}
