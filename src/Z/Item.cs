/*
 * Base class for touchable UI items. Each of the four pointer callbacks goes to a virtual Touch
 * method, which records the matching Item_Touch_Events value and calls EventCaller. EventCaller
 * raises the per-instance ItemTouchEvents with the pointer data, then the static itemTouched with
 * the item itself. Overrides must call base to keep these notifications.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

namespace Z
{
	public class Item : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerEnterHandler,IPointerExitHandler
	{

		/// <summary>
		/// Cached in Awake; it is null when the object has no Image.
		/// </summary>
		protected Image _itemImage;
		protected Item_Touch_Events _itemTouchState;
		
		
		/// <summary>
		/// Shared by every Item, so a subscriber hears all items' touches and stays referenced
		/// until it unsubscribes.
		/// </summary>
		public static event Action<Item,Item_Touch_Events> itemTouched;
		public event Action<PointerEventData,Item_Touch_Events> ItemTouchEvents;

		//Unity Event
		protected virtual void Awake()
		{
			_itemImage = gameObject.GetComponent<Image>();
		}

		//functions

		protected virtual void TouchBegin(PointerEventData eventData)
		{
			_itemTouchState = Item_Touch_Events.OnTouchStart;
			
			EventCaller(eventData);
		}
		
		protected virtual void TouchEnd(PointerEventData eventData)
		{
			_itemTouchState = Item_Touch_Events.OnTouchEnd;
			
			EventCaller(eventData);
		}
		
		protected virtual void TouchEnter(PointerEventData eventData)
		{
			_itemTouchState = Item_Touch_Events.OnTouchEnter;
			
			EventCaller(eventData);
		}
		
		protected virtual void TouchExit(PointerEventData eventData)
		{
			_itemTouchState = Item_Touch_Events.OnTouchExit;
			
			EventCaller(eventData);
		}

		
		/// <summary>
		/// Listeners receive the state just stored in _itemTouchState; the instance event fires
		/// before the static one.
		/// </summary>
		private void EventCaller(PointerEventData eventData)
		{
			if (ItemTouchEvents != null)
			{
				ItemTouchEvents(eventData,_itemTouchState);
			}

			if (itemTouched != null)
			{
				itemTouched(this,_itemTouchState);
			}
		}
		
		
		//Event Handlers
		public void OnPointerDown (PointerEventData eventData)
		{
            Debug.Log("Item OnPointerDown");
			TouchBegin(eventData);
			
		}
		
		public void OnPointerUp (PointerEventData eventData)
		{
			TouchEnd(eventData);
			
		}
		
		public void OnPointerEnter (PointerEventData eventData)
		{
			TouchEnter(eventData);
			
		}
		
		public void OnPointerExit (PointerEventData eventData)
		{
			TouchExit(eventData);
		}

	}
}
