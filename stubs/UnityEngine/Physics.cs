// Stand-in for the Unity engine (UnityEngine): an orthographic camera on a fixed screen, box
// colliders, raycasts along +z and audio that only counts its plays. Not Unity's code.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float Width = 800, Height = 480, PixelsPerUnit = 48;

        /// <summary>The enabled Camera on the object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var eye = transform.position;
            return new Vector3(eye.x + (position.x - Width / 2) / PixelsPerUnit, eye.y + (position.y - Height / 2) / PixelsPerUnit, eye.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var eye = transform.position;
            return new Vector3((position.x - eye.x) * PixelsPerUnit + Width / 2, (position.y - eye.y) * PixelsPerUnit + Height / 2, position.z - eye.z);
        }

        /// <summary>Starts at the camera's depth and looks along +z.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)) };
        }
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        /// <summary>Hits the nearest box along +z whose box holds the ray.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            var hit = EngineHost.scene.Where(g => g.Live).SelectMany(g => g.components.OfType<BoxCollider>())
                .Where(b => b.Holds(ray.origin))
                .OrderBy(b => b.transform.position.z).FirstOrDefault();
            hitInfo = new RaycastHit { transform = hit?.transform };
            return hit != null;
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>A box centred on the transform's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Holds(Vector3 origin)
        {
            var p = transform.position;
            return Math.Abs(origin.x - p.x) <= size.x / 2 && Math.Abs(origin.y - p.y) <= size.y / 2 && p.z + size.z / 2 >= origin.z;
        }

        internal bool Overlaps(BoxCollider other)
        {
            var a = transform.position;
            var b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y && Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }
    }

    /// <summary>Plays nothing; keeps whether it is playing and how often Play was called.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public int playCount;

        public void Play() { isPlaying = true; playCount++; }
        public void Stop() { isPlaying = false; }
    }
}
