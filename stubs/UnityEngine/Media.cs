// Stand-in for the Unity engine, which can't be had here: sound and art, blank placeholders with
// a name. A sound source keeps what it last played.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class Texture : Object
    {
        public int width = 64, height = 64;
    }

    public class Texture2D : Texture { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public AudioClip lastPlayed;
        public void Play() => lastPlayed = clip;
        public void PlayOneShot(AudioClip sound, float volume) => lastPlayed = sound;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
