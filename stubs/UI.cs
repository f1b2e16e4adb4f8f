// Stand-in for Unity's UI (UnityEngine.UI): Text, Slider, Button and Toggle. onClick and
// onValueChanged hold what the scene binds a control to; the start calls them on a click.
using System;

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text = "";
	}

	/// <summary>Its value is kept between 0 and maxValue.</summary>
	public class Slider : MonoBehaviour {
		float current, max = 1;

		public float maxValue {
			get => max;
			set {
				max = value;
				this.value = current;
			}
		}

		public float value {
			get => current;
			set => current = Math.Clamp(value, 0, max);
		}
	}

	public class Button : MonoBehaviour {
		public bool interactable = true;
		public Action onClick;
	}

	public class Toggle : MonoBehaviour {
		public bool isOn = true;
		public Action onValueChanged;
	}
}
