/*
 * Stand-in for Dark Tonic's MasterAudio. No sound is heard here: a sound that is played is kept
 * in the list of sounds played, unless the mixer is muted, and logged with the volume it plays at
 * (its volume percentage times the mixer volume). The music and mixer volumes persist in
 * PlayerPrefs, as the plug-in keeps them.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public partial class PlaySoundResult
    {
        public bool SoundPlayed;
    }

    public static partial class MasterAudio
    {
        private static readonly List<string> _playedSounds = new List<string>();

        static MasterAudio() => FrameLoop.ResetHandlers += () => _playedSounds.Clear();

        /// <summary>The sounds played so far, in order: what a listener would have heard.</summary>
        public static IReadOnlyList<string> PlayedSounds => _playedSounds;

        public static bool MixerMuted { get; set; }

        public static bool PlaylistsMuted { get; set; }

        public static PlaySoundResult PlaySound(string sType, float volumePercentage, float? pitch, float delaySoundTime,
            string variationName, bool isChaining, bool isSingleSubscribedPlay)
        {
            var result = new PlaySoundResult { SoundPlayed = !MixerMuted && volumePercentage > 0f };
            if (!result.SoundPlayed) return result;
            _playedSounds.Add(sType);
            float volume = volumePercentage * (PersistentAudioSettings.MixerVolume ?? 1f);
            Debug.Log("MasterAudio plays " + sType + " at volume " + volume.ToString("0.##", CultureInfo.InvariantCulture));
            return result;
        }
    }

    public static partial class PersistentAudioSettings
    {
        private const string MusicVolumeKey = "MasterAudio_MusicVolume";
        private const string MixerVolumeKey = "MasterAudio_MixerVolume";

        public static float? MusicVolume
        {
            get => PlayerPrefs.HasKey(MusicVolumeKey) ? PlayerPrefs.GetFloat(MusicVolumeKey) : (float?)null;
            set => Store(MusicVolumeKey, value);
        }

        public static float? MixerVolume
        {
            get => PlayerPrefs.HasKey(MixerVolumeKey) ? PlayerPrefs.GetFloat(MixerVolumeKey) : (float?)null;
            set => Store(MixerVolumeKey, value);
        }

        private static void Store(string key, float? value)
        {
            if (value.HasValue) PlayerPrefs.SetFloat(key, value.Value);
            else PlayerPrefs.DeleteKey(key);
        }
    }
}
