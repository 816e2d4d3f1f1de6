// A stand-in for the Unity engine's networking API, not Unity's code: a local server that keeps what is
// spawned on it.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public class NetworkBehaviour : MonoBehaviour
    {
        // This stand-in runs no clients: every script runs on the local server.
        public bool isServer { get { return true; } }
    }

    // Marks a method that the server runs when the owning client calls it.
    public class CommandAttribute : System.Attribute
    {
    }

    public static class NetworkServer
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        public static void Spawn(GameObject obj)
        {
            objects.Add(obj);
        }
    }
}
