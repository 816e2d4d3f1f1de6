// A stand-in for the Unity engine's audio API, not Unity's code: a played sound is told on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        double playingUntil;

        // True while any one-shot it started is still within its clip's length, in unscaled time.
        public bool isPlaying { get { return Time.unscaledNow < playingUntil; } }

        public void PlayOneShot(AudioClip clip)
        {
            if (!clip) return;
            Console.WriteLine("sound: " + clip.name);
            playingUntil = Math.Max(playingUntil, Time.unscaledNow + clip.length);
        }
    }
}

namespace UnityEngine.Audio
{
    // Keeps the named values that it is given.
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            return true;
        }

        // False for a name never set.
        public bool GetFloat(string name, out float value)
        {
            return values.TryGetValue(name, out value);
        }
    }
}
