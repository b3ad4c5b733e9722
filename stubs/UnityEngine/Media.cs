// Stands in for Unity's engine (UnityEngine): sound, animation and art. Clips and sprites are blank
// placeholders with a name; what plays keeps playing until it is stopped.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class Sprite : Object
    {
        internal readonly Vector2 size;

        /// <summary>A blank sprite, 100 pixels square.</summary>
        public Sprite(string name)
        {
            this.name = name;
            size = new Vector2(100, 100);
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
            if (isPlaying) Debug.Log(name + " plays " + clip.name);
        }

        public void Stop() { isPlaying = false; }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    /// <summary>Keeps the state it was told to play and its bool and int parameters.</summary>
    public class Animator : Behaviour
    {
        internal string state;
        internal readonly SortedDictionary<string, object> parameters = new SortedDictionary<string, object>();

        public void Play(string stateName) { state = stateName; }

        public void SetBool(string parameter, bool value) { parameters[parameter] = value; }

        public void SetInteger(string parameter, int value) { parameters[parameter] = value; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }
}
