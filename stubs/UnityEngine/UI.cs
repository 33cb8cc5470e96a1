// A plain stand-in for the Unity engine's UnityEngine.UI, written from what the scripts call.
// Nothing is drawn.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = string.Empty;
	}

	public class InputField : Behaviour {
		public string text = string.Empty;
	}

	public struct ColorBlock {
		public Color normalColor;
	}

	/// <summary>
	/// The value is kept within minValue..maxValue, as a slider does.
	/// </summary>
	public class Slider : Behaviour {
		public float minValue = 0, maxValue = 1;
		public ColorBlock colors;
		float current;

		public float value {
			get { return current; }
			set { current = System.Math.Clamp (value, minValue, maxValue); }
		}
	}

	public class Button : Behaviour {
	}
}
