/*
 * A registered manager that holds three volume levels and plays or mutes sounds through
 * MasterAudio. Master volume is saved in PlayerPrefs and applied to AudioListener.volume. Music
 * and effects volumes are kept in MasterAudio's PersistentAudioSettings. Awake registers first and
 * then sets any level that has no saved value to 1. Start applies the saved master volume again.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Audio
{
    public class AudioManager : GameManagerComponent
    {
        public float MasterVolume {
            get { return PlayerPrefs.GetFloat(PlayerPrefsKey.MasterVolume); }
            set {
                PlayerPrefs.SetFloat(PlayerPrefsKey.MasterVolume, value);
                AudioListener.volume = value;
            }
        }

        public float MusicVolume
        {
            // Awake fills in a value when none is saved, so this nullable read has a value once
            // Awake has run.
            get { return PersistentAudioSettings.MusicVolume.Value; }
            set {
                PersistentAudioSettings.MusicVolume = value;
            }
        }

        public float EffectsVolume
        {
            get { return PersistentAudioSettings.MixerVolume.Value; }
            set {
                PersistentAudioSettings.MixerVolume = value;
            }
        }

        protected override void Awake()
        {
            base.Awake();

            if (!PersistentAudioSettings.MusicVolume.HasValue)
                MusicVolume = 1;
            if (!PersistentAudioSettings.MixerVolume.HasValue)
                EffectsVolume = 1;
            if (!PlayerPrefs.HasKey(PlayerPrefsKey.MasterVolume))
                MasterVolume = 1;
        }

        void Start ()
        {
            // This reads the saved value and writes it back only to run the setter. That makes
            // AudioListener.volume match what PlayerPrefs kept from the last session.
            MasterVolume = MasterVolume;
        }

        public void PlaySoundEffect(string audioFullName)
        {
            MasterAudio.PlaySound(audioFullName, 1f, null, 0f, null, false, false);
        }

        public void MuteEffects(bool mute)
        {
            MasterAudio.MixerMuted = mute;
        }

        public void MuteMusic(bool mute)
        {
            MasterAudio.PlaylistsMuted = mute;
        }
    }
}
