// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): plain
// components holding their values; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
	}

	public interface IEventSystemHandler
	{
	}

	public interface IBeginDragHandler : IEventSystemHandler
	{
		void OnBeginDrag(PointerEventData eventData);
	}

	public interface IDragHandler : IEventSystemHandler
	{
		void OnDrag(PointerEventData eventData);
	}

	public interface IEndDragHandler : IEventSystemHandler
	{
		void OnEndDrag(PointerEventData eventData);
	}

	public abstract class AbstractEventData
	{
	}

	public class BaseEventData : AbstractEventData
	{
	}

	public class PointerEventData : BaseEventData
	{
		public Vector2 position { get; set; }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public abstract class Graphic : UIBehaviour
	{
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Text : MaskableGraphic
	{
		[SerializeField]
		string textValue = string.Empty;

		public virtual string text
		{
			get { return textValue; }
			set { textValue = value; }
		}
	}

	public class Selectable : UIBehaviour
	{
	}

	public class Dropdown : Selectable
	{
		public class OptionData
		{
			public string text { get; set; }
		}

		[field: SerializeField]
		public Text captionText { get; set; }
		[field: SerializeField]
		public List<OptionData> options { get; set; } = new List<OptionData>();
		/// <summary>
		/// Setting value here only stores the number; in Unity it also refreshes captionText from
		/// the chosen option and raises onValueChanged.
		/// </summary>
		[field: SerializeField]
		public int value { get; set; }
	}

	public class LayoutElement : UIBehaviour
	{
		[field: SerializeField]
		public virtual float preferredWidth { get; set; }
		[field: SerializeField]
		public virtual float preferredHeight { get; set; }
	}

	public class RectMask2D : UIBehaviour
	{
	}

	public class ScrollRect : UIBehaviour
	{
	}
}
