// A plain stand-in for the game engine's UI components, not the engine itself: they hold the state
// that the scripts in src/ set and read, and draw nothing.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Behaviour
    {
    }
}
