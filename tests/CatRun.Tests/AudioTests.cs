/*
 * Checks AudioManager against the engine test harness. Volumes set on it come back after a
 * simulated restart. Effect sounds reach MasterAudio's list of played sounds only while effects
 * are unmuted, and AutoPlayAudio plays once its delay has passed but not after being disabled
 * again.
 */
using DarkTonic.MasterAudio;
using RensaNix.CatRun.Audio;
using UnityEngine;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class AudioTests : EngineTest
    {
        [Fact]
        public void MasterVolume_OutlivesARestart()
        {
            var audio = new GameObject("Audio").AddComponent<AudioManager>();
            Assert.Equal(1f, audio.MasterVolume);
            Assert.Equal(1f, audio.MusicVolume);
            audio.MasterVolume = 0.4f;
            audio.EffectsVolume = 0.3f;

            // The restart resets the frame loop and reloads PlayerPrefs. The listener volume is
            // forced back to 1, so a 0.4 one frame later shows that the new manager applied the
            // stored value.
            FrameLoop.Reset();
            PlayerPrefs.Reload();
            AudioListener.volume = 1f;
            audio = new GameObject("Audio").AddComponent<AudioManager>();
            Frames(1);
            Assert.Equal(0.4f, AudioListener.volume, 3);
            Assert.Equal(0.3f, audio.EffectsVolume, 3);
        }

        [Fact]
        public void SoundEffects_ReachMasterAudio_UnlessMuted()
        {
            var audio = new GameObject("Audio").AddComponent<AudioManager>();
            var trigger = new GameObject("Trigger").AddComponent<SoundEffectTrigger>();
            trigger.PlaySoundEffect("Click");
            audio.MuteEffects(true);
            // Sent while effects are muted, so the played list must hold only Click.
            trigger.PlaySoundEffect("Muted");
            audio.MuteEffects(false);
            audio.MuteMusic(true);

            Assert.Equal(new[] { "Click" }, MasterAudio.PlayedSounds);
            Assert.True(MasterAudio.PlaylistsMuted);
            audio.MuteMusic(false);
        }

        [Fact]
        public void AutoPlayAudio_PlaysAfterItsDelay_AndNotWhenDisabledBefore()
        {
            new GameObject("Audio").AddComponent<AudioManager>();
            // The name and delay are set between BeginDeferral and EndDeferral, and an AudioSource
            // is expected on the object once the deferral ends.
            FrameLoop.BeginDeferral();
            var auto = new GameObject("Auto").AddComponent<AutoPlayAudio>();
            auto.AudioFullName = "Whoosh";
            auto.Delay = 0.5f;
            FrameLoop.EndDeferral();
            Assert.NotNull(auto.GetComponent<AudioSource>());

            // 0.4 s is short of the 0.5 s delay, so nothing has played yet; another 0.2 s takes
            // the time past it.
            FrameLoop.Run(0.4f);
            Assert.Empty(MasterAudio.PlayedSounds);
            FrameLoop.Run(0.2f);
            Assert.Equal(new[] { "Whoosh" }, MasterAudio.PlayedSounds);

            // Disabling, enabling and disabling again must not replay the sound: a further second
            // later the list still holds one entry.
            auto.gameObject.SetActive(false);
            auto.gameObject.SetActive(true);
            auto.gameObject.SetActive(false);
            FrameLoop.Run(1f);
            Assert.Single(MasterAudio.PlayedSounds);
        }
    }
}
