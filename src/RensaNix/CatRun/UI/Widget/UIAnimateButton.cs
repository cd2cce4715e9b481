/*
 * Adds animation playback to a UIButton: Awake caches the Animator on the same object, and
 * PlayAnimation starts the named state on it.
 */
using UnityEngine;

namespace RensaNix.CatRun.UI.Widget
{
    /// <summary>
    /// 带动画的按钮: 点击同 UIButton, 另可播放自身 Animator 的状态
    /// </summary>
    public class UIAnimateButton : UIButton
    {
        private Animator _animator;

        protected virtual void Awake()
        {
            _animator = GetComponent<Animator>();
        }

        public void PlayAnimation(string animationName)
        {
            _animator.Play(animationName);
        }
    }
}
