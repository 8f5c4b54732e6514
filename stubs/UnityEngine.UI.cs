// Stand-in for Unity's UI components: only the members the scripts use.
namespace UnityEngine.UI {
	public class Slider : Behaviour {
		public float value;
	}

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Color color = new Color (1, 1, 1, 1);
	}
}
