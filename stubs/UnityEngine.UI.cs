// Stand-in for Unity's UI (UnityEngine.UI): the Text, Image and Button components that the table scripts use.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color { a = 1f };
    }

    public class Button : Behaviour
    {
    }
}
