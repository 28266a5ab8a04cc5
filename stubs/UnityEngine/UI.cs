// Stand-in for Unity's UI (UnityEngine.UI) and scene manager (UnityEngine.SceneManagement):
// components that keep what a screen would show; the host's "show" prints it.
namespace UnityEngine.UI
{
	public abstract class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1f;
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
		public Image image { get { return GetComponent<Image>(); } set { } }
	}

	public class Button : Selectable { }

	public class Slider : Selectable
	{
		public float value { get; set; }
	}

	public class ScrollRect : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = Engine.SceneName }; }
	}
}
