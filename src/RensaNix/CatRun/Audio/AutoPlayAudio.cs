/*
 * Plays the named sound effect through the AudioManager Delay seconds after each enable. The
 * manager is looked up once and kept. Each enable starts a new UniRx timer, and disabling disposes
 * it, so an object disabled before the delay ends plays nothing.
 */
using System;
using UnityEngine;
using UniRx;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Audio
{
    [RequireComponent(typeof(AudioSource))]
    public class AutoPlayAudio : MonoBehaviour
    {
        public string AudioFullName;
        public float Delay = 0f;

        private AudioManager _audioManager;
        private IDisposable _disposable;

        private void OnValidate()
        {

        }

        private void OnEnable()
        {
            if (_audioManager == null)
                _audioManager = GameManagerEntry.GetManager<AudioManager>();

            // A Delay of 0 still waits for the timer to fire rather than playing inside OnEnable.
            _disposable = Observable.Timer(TimeSpan.FromSeconds(Delay))
                .Subscribe(_ => { PlayEffectAudio(); });
        }

        private void OnDisable()
        {
            if (_disposable != null)
            {
                _disposable.Dispose();
                _disposable = null;
            }
        }

        private void PlayEffectAudio()
        {
            _audioManager.PlaySoundEffect(AudioFullName);
        }
    }
}
