// Stand-in for UnityEngine.EventSystems: the current selection (the object last clicked), pointer
// event data and the handler interfaces that the player's clicks and drags call.
namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current { get; } = new EventSystem();
		public GameObject currentSelectedGameObject => Engine.selected;
	}

	public class PointerEventData
	{
		public int pointerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public Camera pressEventCamera => Camera.main;
	}

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
	public interface IDropHandler { void OnDrop(PointerEventData eventData); }
}

// Namespaces the scripts import without naming a type in them.
namespace UnityEngine.SceneManagement { public static class SceneManagementNamespace { } }
namespace UnityEngine.SocialPlatforms { public static class SocialPlatformsNamespace { } }
namespace UnityEngine.SocialPlatforms.GameCenter { public static class GameCenterNamespace { } }
namespace UnityEngine.Advertisements { public static class AdvertisementsNamespace { } }
