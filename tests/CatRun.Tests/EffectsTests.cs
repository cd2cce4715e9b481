/*
 * Drives the RFX4 effect scripts and the curve helpers through the frame loop and checks what they
 * do over time. The cases cover timed deactivation, delayed activation, rotation limited to a
 * lifetime, position copying, transform reset, per-step impulses, model swaps on collision, render
 * queues, demo reactivation, icon copies and Bezier sampling. Components are built through Make so
 * their fields are set while frame messages are held back, and time then moves on through
 * FrameLoop.Run in seconds or Frames in whole frames. Several tests toggle SetActive to check that
 * the state an effect changed is put back.
 */
using UnityEngine;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class EffectsTests : EngineTest
    {
        /// <summary>Makes an object as a scene would: its fields are set before Awake and OnEnable run.</summary>
        private static T Make<T>(System.Action<T> setup = null, params System.Type[] others) where T : Component
        {
            // Without the deferral, AddComponent would run Awake and OnEnable at once and they
            // would see default field values, so the setup delegate must run between BeginDeferral
            // and EndDeferral.
            FrameLoop.BeginDeferral();
            // Extra component types are attached when the GameObject is created, so they already
            // exist when T is added and when the deferred messages fire.
            var go = new GameObject(typeof(T).Name, others);
            T c = go.AddComponent<T>();
            setup?.Invoke(c);
            FrameLoop.EndDeferral();
            return c;
        }

        [Fact]
        public void TimedScripts_DeactivateAndDelayOnTheClock()
        {
            var deactivate = Make<RFX4_DeactivateByTime>(d => d.DeactivateTime = 0.5f);
            var shown = new GameObject("Shown");
            var delay = Make<RFX4_StartDelay>(d => { d.ActivatedGameObject = shown; d.Delay = 0.3f; });
            var body = Make<RFX4_DeactivateRigidbodyByTime>(d => d.TimeDelayToDeactivate = 0.4f, typeof(Rigidbody));
            // Right after creation the delayed target is hidden and the rigidbody still moves
            // freely.
            Assert.False(shown.activeSelf);
            Assert.False(body.GetComponent<Rigidbody>().isKinematic);

            // At 0.45 s the 0.3 s delay and the 0.4 s rigidbody timer have run out but the 0.5 s
            // deactivation has not, and the next 0.1 s takes the clock to 0.55 s, past it.
            FrameLoop.Run(0.45f);
            Assert.True(deactivate.gameObject.activeSelf);
            Assert.True(shown.activeSelf);
            Assert.True(body.GetComponent<Rigidbody>().isKinematic);
            Assert.False(body.GetComponent<Rigidbody>().detectCollisions);
            FrameLoop.Run(0.1f);
            Assert.False(deactivate.gameObject.activeSelf);

            // After the off, on, off toggle the target is expected hidden, and it stays hidden
            // through 0.5 s, longer than the 0.3 s delay.
            delay.gameObject.SetActive(false);
            delay.gameObject.SetActive(true);
            delay.gameObject.SetActive(false);
            FrameLoop.Run(0.5f);
            Assert.False(shown.activeSelf);
        }

        [Fact]
        public void RotateAround_SpinsForItsLifeTime_AndRestoresOnEnable()
        {
            var rotate = Make<RFX4_RotateAround>(r => { r.RotateVector = new Vector3(0, 0, 90); r.LifeTime = 0.5f; });
            // At 90 degrees per second, 1 s would reach 90, but turning stops at the 0.5 s
            // lifetime, so z lands near 45; the 44 to 48 range allows for the frame step.
            FrameLoop.Run(1f);
            Assert.InRange(rotate.transform.eulerAngles.z, 44f, 48f);

            rotate.gameObject.SetActive(false);
            // Re-enabling is expected to put the rotation back to zero, to two decimal places.
            rotate.gameObject.SetActive(true);
            Assert.Equal(0f, rotate.transform.eulerAngles.z, 2);
        }

        [Fact]
        public void CopyPositionAndReset_FollowAndRestoreTheTransform()
        {
            var target = new GameObject("Target");
            var copy = Make<RFX4_CopyPosition>(c => c.CopiedTransform = target.transform);
            // The target moves after the copier exists, and one frame is enough for the copier to
            // follow it.
            target.transform.position = new Vector3(1, 2, 3);
            Frames(1);
            Assert.Equal(new Vector3(1, 2, 3), copy.transform.position);

            // The setup places the object at (5,0,0) before its OnEnable runs, and the test
            // expects that position and unit scale to come back when the object is deactivated,
            // undoing the later move and scaling.
            var reset = Make<RFX4_OnEnableResetTransform>(r => r.transform.position = new Vector3(5, 0, 0));
            reset.transform.position = Vector3.zero;
            reset.transform.localScale = new Vector3(2, 2, 2);
            reset.gameObject.SetActive(false);
            Assert.Equal(new Vector3(5, 0, 0), reset.transform.position);
            Assert.Equal(Vector3.one, reset.transform.localScale);
        }

        [Fact]
        public void Impulse_PushesAlongForwardEachStep_AndStopsWhenDisabled()
        {
            // VelocityChange adds Force straight to velocity each step along forward (+z), so
            // three frames give 3 × 2 = 6 on z.
            var impulse = Make<RFX4_PhysXSetImpulse>(i => { i.Force = 2f; i.ForceMode = ForceMode.VelocityChange; }, typeof(Rigidbody));
            Frames(3);
            var rb = impulse.GetComponent<Rigidbody>();
            Assert.Equal(new Vector3(0, 0, 6), rb.velocity);
            Assert.True(impulse.transform.position.z > 0);

            // Disabling the script, not the object, is expected to zero the velocity at once.
            impulse.enabled = false;
            Assert.Equal(Vector3.zero, rb.velocity);
        }

        [Fact]
        public void ReplaceModel_SwapsOnTheFirstCollision_AndUndoesOnEnable()
        {
            var physics = new GameObject("Physics");
            var replace = Make<RFX4_ReplaceModelOnCollision>(r => r.PhysicsObjects = physics, typeof(MeshRenderer), typeof(Rigidbody));
            Assert.False(physics.activeSelf);

            // SendMessage calls OnCollisionEnter by name with a default Collision; the swap shows
            // the physics object, hides the mesh and makes the body kinematic.
            replace.SendMessage("OnCollisionEnter", new Collision());
            Assert.True(physics.activeSelf);
            Assert.False(replace.GetComponent<MeshRenderer>().enabled);
            Assert.True(replace.GetComponent<Rigidbody>().isKinematic);

            // One disable and enable cycle is expected to undo all three changes.
            replace.gameObject.SetActive(false);
            replace.gameObject.SetActive(true);
            Assert.False(physics.activeSelf);
            Assert.True(replace.GetComponent<MeshRenderer>().enabled);
            Assert.False(replace.GetComponent<Rigidbody>().isKinematic);
        }

        [Fact]
        public void MaterialQueue_SetsTheQueues_AndDemoReactivationRestartsTheEffect()
        {
            var first = new Material();
            var second = new Material();
            // With a queues array set, each shared material takes the entry at its own index
            // (2450, 4000) instead of the single queue value 3000; only the first two entries have
            // a material here.
            var queue = Make<RFX4_MaterialQueue>(q =>
            {
                q.GetComponent<Renderer>().sharedMaterials = new[] { first, second };
                q.queue = 3000;
                q.queues = new[] { 2450, 4000, 1000 };
            });
            Frames(1);
            Assert.Equal(2450, first.renderQueue);
            Assert.Equal(4000, second.renderQueue);
            // Make got no renderer type, yet the setup could read a Renderer, and the test checks
            // that it is a MeshRenderer.
            Assert.NotNull(queue.GetComponent<MeshRenderer>());

            var shown = new GameObject("Shown");
            var effect = Make<RFX4_StartDelay>(d => { d.ActivatedGameObject = shown; d.Delay = 0.1f; });
            // The effect restarts every 1 s: by 0.5 s the 0.1 s delay has shown the target, and at
            // 1.05 s the restart has hidden it again.
            Make<RFX4_DemoReactivation>(d => { d.Effect = effect.gameObject; d.ReactivationTime = 1f; });
            FrameLoop.Run(0.5f);
            Assert.True(shown.activeSelf);
            FrameLoop.Run(0.55f);
            Assert.False(shown.activeSelf);
        }

        [Fact]
        public void CopyIcon_MakesNumIconsWithTheirOwnMaterials()
        {
            var icon = new GameObject("Icon");
            icon.AddComponent<MeshRenderer>().sharedMaterial = new ProceduralMaterial();
            var copy = Make<CopyIcon>(c => { c.Icon = icon; c.Num = 17; });
            Frames(1);

            // Copy 16, the last of 17, is expected at (0, 0.2, 0) with its index 16 as seed and a
            // single rebuild.
            Assert.Equal(17, copy.transform.childCount);
            Transform last = copy.transform.GetChild(16);
            Assert.Equal(new Vector3(0f, 0.2f, 0f), last.position);
            var material = (ProceduralMaterial)last.GetComponent<Renderer>().sharedMaterial;
            Assert.Equal(16f, material.GetProceduralFloat("$randomseed"));
            Assert.Equal(1, material.RebuildCount);
            // Each copy needs its own material instance so that setting its seed leaves the source
            // icon's material unchanged.
            Assert.NotSame(icon.GetComponent<Renderer>().sharedMaterial, material);
        }

        [Fact]
        public void Curves_StartAndEndOnTheirEnds_AndSampleEvenly()
        {
            // Control points of a cubic curve that climbs from the origin and comes down at
            // (1,0,0).
            Vector3 p0 = Vector3.zero, p1 = new Vector3(0, 1, 0), p2 = new Vector3(1, 1, 0), p3 = new Vector3(1, 0, 0);
            Assert.Equal(p0, Bezier.GetPoint(p0, p1, p2, p3, 0));
            Assert.Equal(p3, Bezier.GetPoint(p0, p1, p2, p3, 1));
            // At t = 0.5 the weights are 1/8, 3/8, 3/8, 1/8, so x = 3/8 + 1/8 = 0.5 and y = 3/8 +
            // 3/8 = 0.75.
            Assert.Equal(new Vector3(0.5f, 0.75f, 0), Bezier.GetPoint(p0, p1, p2, p3, 0.5f));
            // The derivative 3[(1−t)²(p1−p0) + 2t(1−t)(p2−p1) + t²(p3−p2)] at 0.5 is 3[(0,0.25) +
            // (0.5,0) + (0,−0.25)] = (1.5, 0, 0).
            Assert.Equal(new Vector3(1.5f, 0, 0), Bezier.GetFirstDerivative(p0, p1, p2, p3, 0.5f));

            RandomCurve curve = RandomCurve.CreateCurve(Vector3.zero, new Vector3(9, 0, 0), 2f);
            // Ten samples put t = i / 9 at index i, so the ends come first and last and index 8 is
            // t = 8/9.
            Vector3[] path = curve.GetPath(10);
            Assert.Equal(curve.Start, path[0]);
            Assert.Equal(curve.End, path[9]);
            Assert.Equal(curve.GetPoint(8f / 9f), path[8]);

            var bezier = new GameObject("Curve").AddComponent<BezierCurve>();
            // Reset is called by hand for the default points, and the points are read in world
            // space, so moving the object up by one gives the start point y = 1.
            bezier.Reset();
            bezier.transform.position = new Vector3(0, 1, 0);
            Assert.Equal(new Vector3(1, 1, 0), bezier.GetPoint(0));
            // The test expects GetDirection to give a unit vector, so it is exactly Vector3.right,
            // unlike the raw derivative length above.
            Assert.Equal(Vector3.right, bezier.GetDirection(0.5f));
        }
    }
}
