/*
 * Plays a named sound effect through the AudioManager, which it looks up on the first call and
 * keeps for later calls.
 */
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Audio
{
    public class SoundEffectTrigger : MonoBehaviour
    {
        private AudioManager _audioManager;

        public void PlaySoundEffect(string audioFullName)
        {
            if (_audioManager == null)
            {
                _audioManager = GameManagerEntry.GetManager<AudioManager>();
            }

            _audioManager.PlaySoundEffect(audioFullName);
        }
    }
}
