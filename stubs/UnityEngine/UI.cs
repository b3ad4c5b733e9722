// Stands in for Unity's engine (UnityEngine.UI): the UI components that src/ uses. They draw nothing
// and keep their state.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        /// <summary>Gives the sprite's pixel size to the RectTransform.</summary>
        public void SetNativeSize()
        {
            if (sprite != null) GetComponent<RectTransform>().sizeDelta = sprite.size;
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable { }

    public class ScrollRect : MonoBehaviour
    {
        public bool horizontal { get; set; } = true;
    }

    public class Outline : MonoBehaviour
    {
        public Color effectColor { get; set; }
    }
}
