// A stand-in for the Unity engine: its clock, the device's input and screen, the log, the
// project's resources and ray casts against the scene's colliders.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>The device's readings, set by the host.</summary>
    public static class Input
    {
        public static Vector3 acceleration { get; set; }
        public static Vector3 mousePosition { get; set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 640;
        public static int height { get; set; } = 1136;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        /// <summary>
        /// A Material named by its path under the Resources folder beside the program (a .mat file
        /// there); null where there is none.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            bool found = systemTypeInstance == typeof(Material)
                && File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".mat"));
            return found ? new Material { name = path } : null;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public SphereCollider collider;
    }

    public static class Physics
    {
        /// <summary>The nearest collider ahead on the ray, and the point where the ray meets it.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            foreach (SphereCollider c in GameObject.scene.SelectMany(o => o.GetComponents<SphereCollider>()))
            {
                Vector3 toCentre = c.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float apart = Vector3.Dot(toCentre, toCentre) - along * along;
                if (apart > c.radius * c.radius)
                    continue;
                float half = MathF.Sqrt(c.radius * c.radius - apart);
                float t = along - half >= 0f ? along - half : along + half;
                if (t >= 0f && (hitInfo.collider == null || t < hitInfo.distance))
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * t, distance = t, collider = c };
            }
            return hitInfo.collider != null;
        }
    }
}
