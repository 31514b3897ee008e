// Stand-in for Unity's AudioClip, AudioSource and Animation: nothing is heard or drawn, but a clip
// plays for its length in game time, and each start is written to the host's journal. Not Unity's code.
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
        public AudioClip clip;
        public float volume = 1f;
        [NonSerialized] private float playedAt = -1f;

        /// <summary>Seconds into the clip; 0 when stopped or when the clip has run out.</summary>
        public float time
        {
            get
            {
                float t = Time.time - playedAt;
                return playedAt < 0 || clip == null || t >= clip.length ? 0f : t;
            }
        }

        public void Play()
        {
            playedAt = Time.time;
            SceneRunner.journal.Add("sound " + name + ": " + (clip == null ? "no clip" : clip.name) + " at volume " + volume);
        }

        public void Stop()
        {
            playedAt = -1f;
            SceneRunner.journal.Add("sound " + name + " stopped");
        }
    }

    public class Animation : Behaviour
    {
        private Dictionary<string, float> clips = new Dictionary<string, float>();
        [NonSerialized] private List<(string clip, float start, float end)> queue = new List<(string, float, float)>();

        /// <summary>Host side: gives the animation a clip of that length in seconds.</summary>
        public void AddClip(string clipName, float length)
        {
            clips[clipName] = length;
        }

        bool Known(string clipName)
        {
            if (clips.ContainsKey(clipName)) return true;
            Debug.Log("The animation state " + clipName + " could not be played because it couldn't be found!");
            return false;
        }

        public void Play(string clipName)
        {
            if (!Known(clipName)) return;
            queue.Clear();
            queue.Add((clipName, Time.time, Time.time + clips[clipName]));
            SceneRunner.journal.Add("animation " + name + ": " + clipName);
        }

        public void PlayQueued(string clipName)
        {
            if (!Known(clipName)) return;
            float start = Time.time;
            foreach (var entry in queue) start = Math.Max(start, entry.end);
            queue.Add((clipName, start, start + clips[clipName]));
            SceneRunner.journal.Add("animation " + name + ": " + clipName + (start > Time.time ? " (queued)" : string.Empty));
        }

        public void Rewind(string clipName)
        {
            for (int i = 0; i < queue.Count; i++)
                if (queue[i].clip == clipName) queue[i] = (clipName, Time.time, Time.time + clips[clipName]);
        }

        public bool IsPlaying(string clipName)
        {
            foreach (var entry in queue)
                if (entry.clip == clipName && entry.end > Time.time) return true;
            return false;
        }
    }
}
