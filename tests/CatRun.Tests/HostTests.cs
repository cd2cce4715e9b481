/*
 * Starts a GameHost, which builds the first scene, and drives it with text commands: screen lists
 * what is shown, click and key report targets that are unknown, wait moves the clock on and quit
 * sets Quit.
 */
using System.Linq;
using RensaNix.CatRun.Audio;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Host;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class HostTests : EngineTest
    {
        [Fact]
        public void Start_BuildsTheFirstScene_AndCommandsRunOnIt()
        {
            var host = new GameHost();
            host.Start();
            Assert.NotNull(GameManagerEntry.GetManager<AudioManager>());

            Assert.Equal("-- MainMenu --", host.Execute("screen").First());
            Assert.Equal(new[] { "nothing named Nobody on screen" }, host.Execute("click Nobody"));
            Assert.Single(host.Execute("key NoSuchKey"));
            host.Execute("wait 1");
            // After wait 1 the clock reads 1.02 to two places.
            Assert.Equal(1.02f, UnityEngine.Time.time, 2);
            host.Execute("quit");
            Assert.True(host.Quit);
        }
    }
}
