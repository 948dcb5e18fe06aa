// A plain stand-in for the game engine's built-in components and assets, not the engine itself:
// they hold the state that the scripts in src/ set and read, and render or play nothing.
namespace UnityEngine
{
    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
    }

    public class AnimationClip : Object
    {
    }

    public enum PlayMode { StopAll }

    public class Animation : Behaviour
    {
        // The clip that the last CrossFade turned to.
        public string playing { get; private set; }

        public void CrossFade(string animation, float fadeLength, PlayMode mode) { playing = animation; }
    }

    public class Animator : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }
}
