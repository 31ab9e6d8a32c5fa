// Stand-in for UnityEngine.EventSystems (the Unity engine is not available here): there is no pointer, so nothing is under it.
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
	}

	public class BaseEventData
	{
	}

	public class PointerEventData : BaseEventData
	{
		public Vector2 delta { get; set; }
	}

	public interface IEventSystemHandler
	{
	}

	public interface IInitializePotentialDragHandler : IEventSystemHandler
	{
		void OnInitializePotentialDrag(PointerEventData eventData);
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

	public class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }

		protected virtual void OnEnable()
		{
			current = this;
		}

		/// <summary>
		/// Always false in this stub, whatever the pointer does; Unity's EventSystem instead
		/// reports whether the pointer is over an object that its raycasters hit.
		/// </summary>
		public bool IsPointerOverGameObject()
		{
			return false;
		}
	}
}
