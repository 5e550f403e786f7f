// Stand-in for the Unity engine, not the engine itself: sprites and sound clips are named blank
// placeholders, an Image holds a sprite, and an AudioSource records what it plays.
namespace UnityEngine
{
    public class Sprite
    {
        public string name;

        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip
    {
        public string name;

        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Engine.played.Add(clip);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
