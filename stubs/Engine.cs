// A stand-in for the Unity engine's own loop, shared by the example and the tests: frames that
// reach the scripts' callbacks by name, as the engine does, clicks, and loading an empty scene.
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly object[] none = new object[0];

        /// <summary>
        /// Advances the clock, then calls Start once on each enabled script before its first
        /// Update, then Update, then LateUpdate, on the scene's enabled scripts.
        /// </summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            MonoBehaviour[] scripts = GameObject.scene.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour s in scripts.Where(s => s.enabled && !s.started))
            {
                s.started = true;
                s.Call("Start", none);
            }
            foreach (MonoBehaviour s in scripts.Where(s => s.enabled))
                s.Call("Update", none);
            foreach (MonoBehaviour s in scripts.Where(s => s.enabled))
                s.Call("LateUpdate", none);
        }

        /// <summary>Sends OnMouseDown to the object that the pointer's ray from the main camera hits.</summary>
        public static void Click()
        {
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
                foreach (MonoBehaviour s in hit.collider.gameObject.GetComponents<MonoBehaviour>())
                    s.Call("OnMouseDown", none);
        }

        /// <summary>Empties the scene and resets the clock and the device, as loading a new scene does.</summary>
        public static void Clear()
        {
            GameObject.scene.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Input.acceleration = default;
            Input.mousePosition = default;
        }
    }
}
