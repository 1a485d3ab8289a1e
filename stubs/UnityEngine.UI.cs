// Stand-in for the Unity engine's UI components: only the members the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    public class Outline : MonoBehaviour { public Color effectColor; }
    public class Button : MonoBehaviour { public bool interactable = true; }
    public class Dropdown : MonoBehaviour { public int value; }
    public class Slider : MonoBehaviour { public float value; }
}
