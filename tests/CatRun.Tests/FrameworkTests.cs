/*
 * Covers the framework layer: the manager registry keyed by exact type, the singleton that creates
 * itself on first access and outlives a scene load, and the Animator helpers that play a state and
 * report its end by callback or by coroutine. Scenes are built from delegates registered in
 * SceneManager.Builders, and time moves on through the frame loop.
 */
using RensaNix.CatRun.Audio;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.Template;
using RensaNix.CatRun.Utility;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class FrameworkTests : EngineTest
    {
        [Fact]
        public void ManagerRegistry_FindsTheFirstByExactType_AndForgetsADestroyedOne()
        {
            var first = new GameObject("A").AddComponent<AudioManager>();
            var second = new GameObject("B").AddComponent<AudioManager>();

            // Of two managers of the same type the first one added is returned, and a lookup by
            // the base type GameManagerComponent finds nothing, because types must match exactly.
            Assert.Same(first, GameManagerEntry.GetManager<AudioManager>());
            Assert.Null(GameManagerEntry.GetManager<GameManagerComponent>());

            // One frame after the destroy the lookup gives null even though the second manager is
            // alive, so the registry does not fall back to it.
            Object.Destroy(first.gameObject);
            Frames(1);
            Assert.Null(GameManagerEntry.GetManager<AudioManager>());
            Assert.NotNull(second);
        }

        [Fact]
        public void Singleton_IsMadeOnDemand_SurvivesASceneLoad_AndADuplicateDestroysItself()
        {
            // Loading Empty builds a second MonoHelper, which must remove itself and leave the
            // first instance in place.
            SceneManager.Builders["Empty"] = () => new GameObject("Duplicate").AddComponent<MonoHelper>();
            MonoHelper instance = MonoHelper.Instance;
            Assert.Equal("MonoHelper", instance.gameObject.name);

            SceneManager.LoadScene("Empty");
            Frames(1);

            Assert.True(instance);
            Assert.Same(instance, SingletonBehaviour<MonoHelper>.Instance);
            Assert.Null(GameObject.Find("Duplicate"));
        }

        [Fact]
        public void PlayAnimation_CallsBackOnceTheStateHasEnded()
        {
            var animator = new GameObject("Animated").AddComponent<Animator>();
            int calls = 0;
            animator.PlayAnimation("Show", () => calls++);

            // Five frames are not enough for the state to end; only a full StateLength of time
            // fires the callback, and it fires exactly once.
            Frames(5);
            Assert.Equal(0, calls);
            Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Show"));

            FrameLoop.Run(Animator.StateLength);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void PlayAnimationCoroutine_PlaysWhenYieldedAndEndsWithTheState()
        {
            var animator = new GameObject("Animated").AddComponent<Animator>();
            bool ended = false;
            MonoHelper.Instance.StartCoroutine(Wait());
            System.Collections.IEnumerator Wait()
            {
                yield return animator.PlayAnimationCoroutine("Hide");
                ended = true;
            }

            // Starting the coroutine runs it up to its first yield, so the state is already Hide
            // before any frame runs.
            Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Hide"));
            FrameLoop.Run(Animator.StateLength + 0.05f);
            Assert.True(ended);
        }
    }
}
