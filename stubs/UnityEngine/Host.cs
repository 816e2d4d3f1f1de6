// A stand-in for the Unity engine, not Unity's code: the player loop, for the host program that loads the
// scripts. It builds scenes through the host's code, runs frames and takes the input for the next frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        // The host's code that builds the objects of the scene of that name.
        public static Action<string> build;
        public static bool quit;

        internal struct Call
        {
            public MonoBehaviour target;
            public string method;
            public double at;
        }

        internal static string pending;
        internal static long frame;
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly Dictionary<Object, double> removals = new Dictionary<Object, double>();

        public static void Click(float x, float y)
        {
            Input.fire = true;
            Input.mousePosition = new Vector3(x, y);
        }

        public static void Key(KeyCode key)
        {
            Input.keys.Add(key);
        }

        // Held until changed.
        public static void Axis(float horizontal, float vertical)
        {
            Input.horizontal = horizontal;
            Input.vertical = vertical;
        }

        // Every object of the current scene is destroyed and the named scene is built.
        public static void Load(string name)
        {
            foreach (GameObject o in scene.ToArray())
                o.Remove();
            invokes.Clear();
            coroutines.Clear();
            removals.Clear();
            Application.loadedLevelName = name;
            Console.WriteLine("scene loaded: " + name);
            build(name);
        }

        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.unscaledNow += seconds;

            MonoBehaviour[] scripts = scene.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour b in scripts)
                if (Running(b) && !b.started)
                {
                    b.started = true;
                    b.Send("Start");
                }
            foreach (MonoBehaviour b in scripts)
                if (Running(b) && b.started)
                    b.Send("Update");

            foreach (Call c in invokes.Where(c => c.at <= Time.now).ToArray())
            {
                invokes.Remove(c);
                if (c.target)
                    c.target.Send(c.method);
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy)
                    coroutines.Remove(c);
                else if (frame >= c.resumeFrame && Time.now >= c.resumeAt && !c.Step())
                    coroutines.Remove(c);
            }
            Advertisement.Tick();
            foreach (KeyValuePair<Object, double> r in removals.Where(r => r.Value <= Time.now).ToArray())
            {
                removals.Remove(r.Key);
                r.Key.Remove();
            }

            Input.fire = false;
            Input.keys.Clear();
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
        }

        static bool Running(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.activeInHierarchy;
        }

        // What the engine does with an exception in a script: it logs it and the frame goes on.
        internal static void Run(Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                Debug.Log(e is TargetInvocationException ? e.InnerException : e);
            }
        }
    }
}
