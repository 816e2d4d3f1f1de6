// A stand-in for the Unity engine's API, not Unity's code: the main camera and a plain ray cast. The screen
// point maps straight to world x, y, and the ray hits the nearest active object whose collider, a box
// around its position, covers that point.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // The camera on the object tagged "MainCamera".
        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); }
        }

        public Ray ScreenPointToRay(Vector3 pos)
        {
            return new Ray(new Vector3(pos.x, pos.y, transform.position.z));
        }
    }

    // From the camera's plane, along z.
    public struct Ray
    {
        public Vector3 origin;

        public Ray(Vector3 origin)
        {
            this.origin = origin;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Transform transform;
    }

    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collider2D : Component
    {
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            foreach (GameObject o in Host.scene.Where(o => o.activeInHierarchy && o.GetComponent<Collider>()))
            {
                Vector3 p = o.transform.position;
                Vector3 size = o.GetComponent<Collider>().size;
                bool covers = Math.Abs(ray.origin.x - p.x) <= size.x / 2 && Math.Abs(ray.origin.y - p.y) <= size.y / 2 && p.z >= ray.origin.z;
                if (covers && (!hitInfo.transform || p.z < hitInfo.point.z))
                {
                    hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, p.z);
                    hitInfo.transform = o.transform;
                }
            }
            return hitInfo.transform;
        }
    }
}
