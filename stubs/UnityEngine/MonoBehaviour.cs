// A stand-in for the Unity engine's API, not Unity's code: scripts, their messages, Invoke and coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Calls the method after that many seconds of scaled time, even while the object is inactive.
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Call { target = this, method = methodName, at = Time.now + time });
        }

        // Runs to its first yield at once; it stops when its object is destroyed or deactivated.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            if (c.Step())
                Host.coroutines.Add(c);
            return c;
        }

        // Messages are called by name, private ones too; an exception is logged and the frame goes on.
        internal void Send(string message)
        {
            MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null);
            if (m != null)
                Host.Run(() => m.Invoke(this, null));
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal long resumeFrame;

        // Runs to the next yield: null resumes next frame, WaitForSeconds after that much scaled time.
        internal bool Step()
        {
            bool more = false;
            Host.Run(() => more = routine.MoveNext());
            if (!more) return false;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = wait != null ? Time.now + wait.seconds : 0;
            resumeFrame = Host.frame + 1;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
