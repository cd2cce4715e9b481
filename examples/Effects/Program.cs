/*
 * An example that does Unity's part for the loose effect scripts and no more: it builds one scene
 * in code with each script on an object and its fields set as the inspector sets them, runs the
 * frame loop for four seconds, sends the collision that the physics engine would find when the
 * projectile reaches the wall, and prints what the scripts do.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace RensaNix.CatRun.Effects
{
    /// <summary>
    /// Main loads the scene that Build makes and then drives 200 frames itself. After each frame it
    /// looks for a restart, sends the wall collision, prints each watched value that changed, and
    /// prints positions every 25th frame. Report reads the remaining scripts once the loop ends.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The projectile counts as at the wall once its world x reaches 2. Main checks this after
        /// each frame, so the hit lands on the first frame whose x is at least 2, not at exactly 2.
        /// </summary>
        private const float WallX = 2f;

        /// <summary>
        /// Build fills all of these when LoadScene runs it. Main and Report only read them, so
        /// nothing may touch them before the scene is loaded.
        /// </summary>
        private static GameObject _projectile, _fragments, _burst, _follower, _flash, _debris, _ring, _glow, _icons, _curve, _line;

        public static int Main()
        {
            // The reset comes before the builder is registered and the scene loaded, so the loop
            // is in its initial state before any object exists.
            FrameLoop.Reset();
            // The builder is stored under the same name that LoadScene is given on the next line.
            SceneManager.Builders["Effects"] = Build;
            SceneManager.LoadScene("Effects");
            // Prints 1 / Step with no decimals. With a step of 0.02 s, which fits 200 frames in 4
            // s, it prints 50.
            Console.WriteLine($"The scene runs for 4 s at {1 / FrameLoop.Step:0} frames a second; the wall stands at x = {WallX}.");

            // Changes of these are printed as they happen.
            var watched = new (string label, Func<object> state)[]
            {
                ("Burst active (RFX4_StartDelay)", () => _burst.activeSelf),
                ("Flash active (RFX4_DeactivateByTime)", () => _flash.activeSelf),
                ("Debris kinematic (RFX4_DeactivateRigidbodyByTime)", () => _debris.GetComponent<Rigidbody>().isKinematic),
                ("Debris detects collisions (RFX4_DeactivateRigidbodyByTime)", () => _debris.GetComponent<Rigidbody>().detectCollisions),
                ("Projectile model shown (RFX4_ReplaceModelOnCollision)", () => _projectile.GetComponent<MeshRenderer>().enabled),
                ("Fragments active (RFX4_ReplaceModelOnCollision)", () => _fragments.activeSelf),
            };
            // One slot per watched value, holding what it showed after the previous frame. All
            // slots are null before the first frame.
            var last = new object[watched.Length];
            // The projectile's x from the previous frame. Starting at 0, the first frame reads as
            // a restart only if the projectile starts behind x = 0.
            float lastX = 0;
            for (int frame = 1; frame <= 200; frame++) // 4 s of frames on the stand-in's clock
            {
                FrameLoop.Frame();
                Rigidbody body = _projectile.GetComponent<Rigidbody>();
                // The push carries the projectile toward +x, so an x below last frame's is read as
                // the effect having been switched off and on again, with its transform reset.
                if (_projectile.transform.position.x < lastX)
                {
                    Console.WriteLine($"t={Time.time:0.00}  the Effect restarts (RFX4_DemoReactivation): the Projectile is back at {_projectile.transform.position}, "
                        + $"rotation {_projectile.transform.eulerAngles} (RFX4_OnEnableResetTransform), velocity {body.velocity} (RFX4_PhysXSetImpulse)");
                }
                lastX = _projectile.transform.position.x;
                // Three checks must all hold: the projectile is active in the hierarchy, its body
                // still detects collisions (as physics reports no hit otherwise), and it has
                // reached the wall. The message is sent on every frame for which all three hold.
                if (_projectile.activeInHierarchy && body.detectCollisions && _projectile.transform.position.x >= WallX)
                {
                    Console.WriteLine($"t={Time.time:0.00}  the Projectile hits the wall at {_projectile.transform.position}");
                    // SendMessage calls OnCollisionEnter on each of the projectile's components
                    // that define it, passing a new empty Collision.
                    _projectile.SendMessage("OnCollisionEnter", new Collision());
                }
                for (int i = 0; i < watched.Length; i++)
                {
                    // The getters box their bools, so the Equals below compares values. Using !=
                    // on two boxed objects would compare references and see a change every frame.
                    object now = watched[i].state();
                    // On frame 1 every watched value prints as its starting state. After that, a
                    // line prints only when a value differs from the previous frame's.
                    if (frame == 1 || !now.Equals(last[i])) Console.WriteLine($"t={Time.time:0.00}  {watched[i].label}: {now}");
                    last[i] = now;
                }
                // Every 25th frame is every 0.5 s at 50 frames a second, which gives eight
                // position lines over the run.
                if (frame % 25 == 0)
                {
                    Console.WriteLine($"t={Time.time:0.00}  Projectile (RFX4_PhysXSetImpulse) at {_projectile.transform.position}, velocity {body.velocity}; "
                        + $"Follower (RFX4_CopyPosition) at {_follower.transform.position}; Debris at {_debris.transform.position}; "
                        + $"Ring (RFX4_RotateAround) rotation {_ring.transform.eulerAngles}");
                }
            }
            Report();
            return 0;
        }

        /// <summary>
        /// Adds the component and then runs fields on it, standing for the inspector's values. With
        /// no fields, the component keeps its defaults.
        /// </summary>
        private static T Add<T>(GameObject go, Action<T> fields = null) where T : Component
        {
            T c = go.AddComponent<T>();
            fields?.Invoke(c);
            return c;
        }

        /// <summary>
        /// With worldPositionStays false, the new object keeps its local identity transform, so it
        /// sits exactly at its parent's position and rotation.
        /// </summary>
        private static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform, false);
            return child;
        }

        /// <summary>The scene, as Unity reads it: objects, their components and their fields.</summary>
        private static void Build()
        {
            // The demo effect, restarted every 2.5 s: a projectile pushed along its forward axis
            // (turned to +x) that breaks into fragments on the wall, and a burst shown after a delay.
            var effect = new GameObject("Effect");
            // The demo sits on its own object outside Effect, so switching Effect off and on does
            // not take the demo with it.
            Add<RFX4_DemoReactivation>(new GameObject("Demo"), d => { d.Effect = effect; d.ReactivationTime = 2.5f; });
            _projectile = Child(effect, "Projectile");
            // A yaw of 90 degrees maps local +z onto world +x, so forward points at the wall at x
            // = 2.
            _projectile.transform.rotation = Quaternion.Euler(0, 90, 0);
            _projectile.AddComponent<MeshRenderer>();
            // The impulse pushes this body, and Main reads its velocity and detectCollisions.
            _projectile.AddComponent<Rigidbody>();
            // Fragments is a child of the projectile. The replace script gets it through
            // PhysicsObjects below, and Main watches its activeSelf.
            _fragments = Child(_projectile, "Fragments");
            // Acceleration mode ignores the body's mass, unlike the Force mode used on Debris
            // below.
            Add<RFX4_PhysXSetImpulse>(_projectile, i => { i.Force = 4f; i.ForceMode = ForceMode.Acceleration; });
            Add<RFX4_OnEnableResetTransform>(_projectile);
            Add<RFX4_ReplaceModelOnCollision>(_projectile, r => r.PhysicsObjects = _fragments);
            GameObject spark = Child(effect, "Spark");
            _burst = Child(spark, "Burst");
            // The delay script sits on Spark and switches on Burst, Spark's child, which Main
            // watches.
            Add<RFX4_StartDelay>(spark, s => { s.ActivatedGameObject = _burst; s.Delay = 0.5f; });

            _follower = new GameObject("Follower");
            Add<RFX4_CopyPosition>(_follower, c => c.CopiedTransform = _projectile.transform);
            _flash = new GameObject("Flash");
            // Main watches Flash's activeSelf to show the switch after 1.5 s.
            Add<RFX4_DeactivateByTime>(_flash, d => d.DeactivateTime = 1.5f);
            // Debris rises (its forward turned up) until its body is frozen after 1 s.
            _debris = new GameObject("Debris", typeof(Rigidbody));
            // A pitch of -90 degrees about x maps forward (0, 0, 1) to (0, 1, 0).
            _debris.transform.rotation = Quaternion.Euler(-90, 0, 0);
            // Force mode divides by the body's mass, so the rise depends on the Rigidbody's mass.
            Add<RFX4_PhysXSetImpulse>(_debris, i => { i.Force = 2f; i.ForceMode = ForceMode.Force; });
            Add<RFX4_DeactivateRigidbodyByTime>(_debris, d => d.TimeDelayToDeactivate = 1f);
            _ring = new GameObject("Ring");
            // RotateVector (0, 0, 90) turns about z. Main prints the Ring's euler angles every 25
            // frames to show the turning.
            Add<RFX4_RotateAround>(_ring, r => { r.RotateVector = new Vector3(0, 0, 90); r.LifeTime = 2f; });
            _glow = new GameObject("Glow");
            Add<RFX4_MaterialQueue>(_glow, q =>
            {
                // Two materials are given against three queue values. Report prints the render
                // queue each material ends up with.
                q.GetComponent<Renderer>().sharedMaterials = new[] { new Material(), new Material() };
                q.queue = 3000;
                q.queues = new[] { 2450, 3100, 4000 };
            });

            GameObject prefabs = new GameObject("Prefabs");
            // Prefabs is switched off before Icon is made under it, so the template stays inactive
            // in the hierarchy while CopyIcon uses it.
            prefabs.SetActive(false);
            GameObject icon = Child(prefabs, "Icon");
            // The template's renderer carries a ProceduralMaterial, whose floats and rebuild count
            // Report prints for each icon.
            icon.AddComponent<MeshRenderer>().sharedMaterial = new ProceduralMaterial();
            _icons = new GameObject("Icons");
            // Report reads children 0 to 17 of Icons, so it needs the 18 icons that Num asks for.
            Add<CopyIcon>(_icons, c => { c.Icon = icon; c.Num = 18; });

            _curve = new GameObject("Curve");
            _curve.transform.position = new Vector3(0, 1, 0);
            // Four control points run from (0, 0, 0) up to (0, 1, 0), across to (1, 1, 0) and down
            // to (1, 0, 0). Report samples the curve at five values of t.
            Add<BezierCurve>(_curve, b => b.points = new[] { Vector3.zero, new Vector3(0, 1, 0), new Vector3(1, 1, 0), new Vector3(1, 0, 0) });
            _line = new GameObject("Line");
            Add<Line>(_line, l => { l.P0 = Vector3.zero; l.P1 = new Vector3(3, 0, 0); });
        }

        private static void Report()
        {
            // Formats with at most two decimals, no trailing zeros and invariant culture: 0.5
            // prints 0.5, 3.0 prints 3, and 1.236 prints 1.24.
            static string F(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);
            Console.WriteLine($"RFX4_MaterialQueue: Glow's material render queues {string.Join(", ", _glow.GetComponent<Renderer>().sharedMaterials.Select(m => m.renderQueue))}");
            Console.WriteLine($"CopyIcon: {_icons.transform.childCount} icons made under Icons, among them:");
            // The first two icons and the last three of eighteen.
            foreach (int i in new[] { 0, 1, 15, 16, 17 })
            {
                Transform t = _icons.transform.GetChild(i);
                // The cast expects each icon's renderer to hold a ProceduralMaterial, as the
                // template's does; any other material throws InvalidCastException here.
                var m = (ProceduralMaterial)t.GetComponent<Renderer>().sharedMaterial;
                Console.WriteLine($"  #{i} at {t.position}: $randomseed {F(m.GetProceduralFloat("$randomseed"))}, pattern_amount {F(m.GetProceduralFloat("pattern_amount"))}, "
                    + $"Sides {F(m.GetProceduralFloat("Sides"))}, textures rebuilt {m.RebuildCount}");
            }
            BezierCurve curve = _curve.GetComponent<BezierCurve>();
            // Samples t at quarters from 0 to 1, and the direction at the midpoint.
            Console.WriteLine($"BezierCurve: points {string.Join(", ", new[] { 0f, 0.25f, 0.5f, 0.75f, 1f }.Select(t => F(t) + " " + curve.GetPoint(t)))}; "
                + $"direction at 0.5 {curve.GetDirection(0.5f)}");
            Line line = _line.GetComponent<Line>();
            Console.WriteLine($"Line: P0 {line.P0}, P1 {line.P1} (its Start and Update are empty)");
            // Only the enum's member names are listed; no scene object uses it.
            Console.WriteLine($"RFX4_TextureShaderProperties (an enum of texture names): {string.Join(", ", Enum.GetNames<RFX4_TextureShaderProperties>())}");
        }
    }
}
