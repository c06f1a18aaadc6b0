// Stand-in for the Unity engine: sounds are not played, only recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>The clips played, in order, so the host can list them.</summary>
        public readonly List<AudioClip> Played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            Played.Add(clip);
        }
    }
}
