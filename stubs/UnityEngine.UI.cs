// Stand-in for Unity's UI components (UnityEngine.UI): only the state that the game's scripts set and
// the example host prints. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f);
        public bool raycastTarget = true;
        public Material material;
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition = 1f;
    }
}
