// Stand-in for Unity UI (UnityEngine.UI, UnityEngine.EventSystems) and TextMeshPro's
// TextMeshProUGUI: the values they hold, with nothing drawn.
namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
	}

	public class Button : Component { }

	public class Image : Component
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData { }

	public interface ISelectHandler
	{
		void OnSelect(BaseEventData eventData);
	}

	public interface IDeselectHandler
	{
		void OnDeselect(BaseEventData eventData);
	}
}

namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.Component
	{
		public string text;
		public void SetText(string text) => this.text = text;
	}
}
