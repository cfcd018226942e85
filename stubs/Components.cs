// A stand-in for the Unity engine: the components that the scripts show, hide, colour and move.
// Nothing is drawn; each keeps the state that a renderer, light or camera would show.
using System;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Vector2 mainTextureOffset { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        /// <summary>This renderer's own material.</summary>
        public Material material { get; set; } = new Material();

        internal override Component CopyFor(GameObject owner)
        {
            Renderer copy = (Renderer)base.CopyFor(owner);
            copy.material = (Material)material?.Copy();
            return copy;
        }
    }

    public class ParticleRenderer : Renderer
    {
    }

    public class ParticleEmitter : Behaviour
    {
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float range { get; set; } = 10f;
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip that CrossFade last started.</summary>
        public string playing { get; private set; }

        public void CrossFade(string animation) => playing = animation;
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }
        public float fieldOfView { get; set; } = 60f;

        /// <summary>The camera of the object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject[] tagged = GameObject.FindGameObjectsWithTag("MainCamera");
                return tagged.Length == 0 ? null : tagged[0].GetComponent<Camera>();
            }
        }

        /// <summary>A ray from the camera through that screen point, in pixels from the bottom left.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = MathF.Tan(fieldOfView * MathF.PI / 360f);
            Vector3 through = new Vector3(
                (2f * position.x / Screen.width - 1f) * tan * Screen.width / Screen.height,
                (2f * position.y / Screen.height - 1f) * tan,
                1f);
            return new Ray(transform.position, transform.rotation * through);
        }
    }

    /// <summary>The one collider shape here: a ball about its object's position.</summary>
    public class SphereCollider : Component
    {
        public float radius { get; set; } = 0.5f;
    }
}
