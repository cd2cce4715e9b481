/*
 * Stand-in for the Unity engine's rendering types that the game sets: shader values on materials
 * and property blocks, sprite renderers, rect transforms (their corners from their size), cameras,
 * lights and the canvas (a tip's position is worked out from it). Values are kept, nothing is drawn. Also the attributes and namespaces for assets.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public partial struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static explicit operator Vector3(Vector4 v) => new Vector3(v.x, v.y, v.z);
    }

    /// <summary>Named shader values, as materials and property blocks keep them.</summary>
    public partial class ShaderValues
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void SetFloat(string name, float value) => _values[name] = value;

        public float GetFloat(string name) => _values.TryGetValue(name, out object v) && v is float f ? f : 0f;

        public void SetTexture(string name, Texture2D value) => _values[name] = value;

        internal void CopyTo(ShaderValues other)
        {
            foreach (var pair in _values) other._values[pair.Key] = pair.Value;
        }
    }

    public partial class MaterialPropertyBlock : ShaderValues
    {
    }

    public partial class Material
    {
        private ShaderValues _shaderValues = new ShaderValues();

        public void SetFloat(string name, float value) => _shaderValues.SetFloat(name, value);

        public float GetFloat(string name) => _shaderValues.GetFloat(name);

        public void SetTexture(string name, Texture2D value) => _shaderValues.SetTexture(name, value);

        internal override void CopyStateTo(Object copy) => _shaderValues.CopyTo(((Material)copy)._shaderValues);
    }

    public abstract partial class Renderer
    {
        private readonly MaterialPropertyBlock _block = new MaterialPropertyBlock();

        public void GetPropertyBlock(MaterialPropertyBlock properties) => _block.CopyTo(properties);

        /// <summary>
        /// The given values are merged into the renderer's block, so names that were set earlier
        /// and are not in the new block remain, unlike Unity, which replaces the block.
        /// </summary>
        public void SetPropertyBlock(MaterialPropertyBlock properties) => properties.CopyTo(_block);
    }

    public partial class SpriteRenderer : Renderer
    {
        [SerializeField] private Color m_Color = Color.white;

        public Sprite sprite;

        public Color color
        {
            get => m_Color;
            set => m_Color = value;
        }
    }

    public partial class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);

        /// <summary>Bottom left, top left, top right, bottom right, in world space.</summary>
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            // The rectangle is centred on the transform's origin and takes only sizeDelta, so
            // pivot and anchors are ignored, unlike Unity, which builds the corners from the rect
            // those settle.
            float w = sizeDelta.x / 2, h = sizeDelta.y / 2;
            fourCornersArray[0] = TransformPoint(new Vector3(-w, -h, 0));
            fourCornersArray[1] = TransformPoint(new Vector3(-w, h, 0));
            fourCornersArray[2] = TransformPoint(new Vector3(w, h, 0));
            fourCornersArray[3] = TransformPoint(new Vector3(w, -h, 0));
        }
    }

    public partial class Camera : Behaviour
    {
    }

    public partial class Canvas : Behaviour
    {
    }

    public partial class Light : Behaviour
    {
        public float range = 10f;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed partial class HideInInspector : Attribute
    {
    }

    public partial class MultilineAttribute : PropertyAttribute
    {
        public MultilineAttribute(int lines = 3) { }
    }

    public partial class SpaceAttribute : PropertyAttribute
    {
        public SpaceAttribute(float height = 8f) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public partial class FormerlySerializedAsAttribute : Attribute
    {
    }
}

namespace UnityEngine.Timeline
{
    public partial class TimelineAsset : ScriptableObject
    {
    }
}

namespace Coffee.UIExtensions
{
    public partial class UIParticle : UnityEngine.MonoBehaviour
    {
    }
}
