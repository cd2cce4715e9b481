/*
 * Stand-in for the Unity engine's built-in components that the game touches: Animator (a state
 * plays for a short fixed length and applies at once, so no transition is ever running), renderers and materials (values kept, nothing drawn), Rigidbody
 * (forces change the velocity and a fixed step moves the body), audio components and art assets
 * (blank placeholders).
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct AnimatorStateInfo
    {
        internal string Name;
        internal float Start;
        internal float Offset;

        public float length => Animator.StateLength;

        public float normalizedTime => Offset + (Time.time - Start) / Animator.StateLength;

        public bool IsName(string name) => Name == name;
    }

    public enum AnimatorUpdateMode
    {
        Normal,
        AnimatePhysics,
        UnscaledTime
    }

    public partial class Animator : Behaviour
    {
        /// <summary>Every state plays for this long, so code that waits for its end goes on.</summary>
        public const float StateLength = 0.25f;

        private readonly Dictionary<int, AnimatorStateInfo> _layers = new Dictionary<int, AnimatorStateInfo>();

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
            _layers[layer < 0 ? 0 : layer] = new AnimatorStateInfo
            {
                Name = stateName,
                Start = Time.time,
                Offset = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime
            };

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            _layers.TryGetValue(layerIndex, out AnimatorStateInfo info) ? info : new AnimatorStateInfo { Name = "", Start = Time.time };

        public AnimatorUpdateMode updateMode { get; set; }

        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) => Play(stateName);

        public bool IsInTransition(int layerIndex) => false;

        /// <summary>Evaluates the animator now; the states here already apply when played.</summary>
        public void Update(float deltaTime)
        {
        }
    }

    public partial class Material : Object
    {
        public int renderQueue { get; set; } = 2000;
    }

    /// <summary>A Substance material: the procedural inputs are kept by name.</summary>
    public partial class ProceduralMaterial : Material
    {
        private readonly Dictionary<string, object> _inputs = new Dictionary<string, object>();

        public int RebuildCount { get; private set; }

        public void SetProceduralFloat(string inputName, float value) => _inputs[inputName] = value;

        public void SetProceduralColor(string inputName, Color value) => _inputs[inputName] = value;

        public float GetProceduralFloat(string inputName) => _inputs.TryGetValue(inputName, out object v) ? (float)v : 0f;

        public void RebuildTextures() => RebuildCount++;
    }

    public abstract partial class Renderer : Component
    {
        [SerializeField] private Material[] m_Materials = new Material[0];
        private bool _instanced;

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set => m_Materials = new[] { value };
        }

        public Material[] sharedMaterials
        {
            get => m_Materials;
            set => m_Materials = value;
        }

        /// <summary>The first use makes this renderer's own copy of its material, as the engine does.</summary>
        public Material material
        {
            get
            {
                if (!_instanced && m_Materials.Length > 0 && m_Materials[0] != null)
                {
                    m_Materials[0] = Instantiate(m_Materials[0]);
                    _instanced = true;
                }
                return sharedMaterial;
            }
        }
    }

    public partial class MeshRenderer : Renderer
    {
    }

    public enum ForceMode
    {
        Force = 0,
        Acceleration = 5,
        Impulse = 1,
        VelocityChange = 2
    }

    public partial class Collision
    {
    }

    public partial class Rigidbody : Component
    {
        public float mass = 1f;
        public bool isKinematic;
        public bool detectCollisions = true;
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            switch (mode)
            {
                case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                case ForceMode.VelocityChange: velocity += force; break;
            }
        }
    }

    /// <summary>Moves each non-kinematic body by its velocity at each fixed step; no collision is found.</summary>
    public static partial class Physics
    {
        internal static void Simulate(float step)
        {
            foreach (GameObject go in FrameLoop.AllGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Rigidbody rb in go.GetComponents<Rigidbody>())
                    if (!rb.isKinematic) rb.transform.position += rb.velocity * step;
            }
        }
    }

    public partial class AudioSource : Behaviour
    {
    }

    public static partial class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public partial class Texture2D : Object
    {
    }

    public partial class Sprite : Object
    {
    }

    public partial class AudioClip : Object
    {
    }
}
