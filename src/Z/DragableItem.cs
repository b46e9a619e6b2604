/*
 * Adds a drag state to Item. Awake ensures the object has an IEventSystemItemDrag, and while the
 * object is enabled that component's events drive _dragState: OnOrigin on press, Draging while
 * moving, MovingBack or OnOrigin on release, and OnOrigin when the glide ends. Each press, release
 * and arrival is reported through DragStateChanged. The public methods pass through to the drag
 * component, which Awake must have found first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Z
{
	public class DragableItem : Item
    {
		public Sprite _normalSprite, _selectedSprite, _dragedSprite;
		
		[HideInInspector]
		public Item_Drag_State _dragState;
		
    	IEventSystemItemDrag _dragComponent;


		SortingLayer _sortinglayer;

		[SerializeField] 
		bool _shouldMoveBack = true;

		public event Action<Item_Drag_State> DragStateChanged;

		/// <summary>
		/// The setter keeps the drag component's ReturnToOrigin in step, so it needs Awake to have
		/// run.
		/// </summary>
		public bool ShouldMoveBack
		{
			get { return _shouldMoveBack; }
			set
			{
				_shouldMoveBack = value;
				_dragComponent.ReturnToOrigin = value;
			}
		}


		//Unity function

		protected void Awake()
		{
			base.Awake();

			if (!GetComponent<IEventSystemItemDrag>())
			{
				gameObject.AddComponent<IEventSystemItemDrag>();
			}

			_dragComponent = GetComponent<IEventSystemItemDrag>();

			// Overrides any inspector value. At speed 1 the interpolation factor reaches 1 after
			// about one second of frames.
			_dragComponent.MoveBackSpeed = 1f;

			_dragComponent.ReturnToOrigin = _shouldMoveBack;
		}


		void Update()
		{
			
		}

		void OnEnable()
		{
		    // Handlers are added on every enable and removed on every disable, so each event fires
		    // once however often the object is disabled and enabled.
		    _dragComponent.PointerStart += PointerStart;
		    _dragComponent.PointerDragged += PointerDragged;
		    _dragComponent.PointerReleased += PointerReleased;
		    _dragComponent.ObjectBackToOrigin += ObjectBackToOrigin;

		}

		void OnDisable()
		{
		    _dragComponent.PointerStart -= PointerStart;
		    _dragComponent.PointerDragged -= PointerDragged;
		    _dragComponent.PointerReleased -= PointerReleased;
		    _dragComponent.ObjectBackToOrigin -= ObjectBackToOrigin;
		}
			


	   //Events

		protected virtual void PointerStart()
		{
			_dragState = Item_Drag_State.OnOrigin;
			
			// Moves the item last among its siblings, so it draws above them while held.
			gameObject.transform.SetAsLastSibling();
			GameObject.Find("Sounds").GetComponent<mySounds>().clickSound();
			if(levelManagerEyeSurgry.eyelashState)
			{
				GameObject.Find("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().moveInPlate();
			}
			
			StateChanged();
		}

		protected virtual void PointerDragged()
		{
			_dragState = Item_Drag_State.Draging;
		}

		protected virtual void PointerReleased()
		{
			// A release with no drag event in between reports OnOrigin, even though the component
			// may still glide.
			if (_dragState == Item_Drag_State.Draging && _shouldMoveBack)
			{
				_dragState = Item_Drag_State.MovingBack;
			}
			else
			{
				_dragState = Item_Drag_State.OnOrigin;
			}
		    if(levelManagerEyeSurgry.eyelashState)
			{
				GameObject.Find("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().moveBackPlate();
			}
			
		    StateChanged();
		    

		}

	   protected virtual void ObjectBackToOrigin()
	   {
	       _dragState = Item_Drag_State.OnOrigin;	

	       StateChanged();
	   }
	   
	   
	   //Public Method

		public void PauseItem()
		{
		    // Disabling the component stops its Update glide and its pointer callbacks.
		    _dragComponent.enabled = false;

		}

		public void ResumeItem()
		{
		    _dragComponent.enabled = true;

		}


		public void StateChanged()
		{
			if (DragStateChanged != null)
			{
				DragStateChanged(_dragState);
			}
		}

		public void PlaceItemBackToOrigin()
		{
			_dragComponent.SetItemToOrigin();

		    // SetItemToOrigin raises PointerReleased into the handler above, then this call
		    // reports OnOrigin, so listeners get two DragStateChanged calls.
		    ObjectBackToOrigin();
		}

		public void SetOriginToCurrentPosition()
		{
			_dragComponent.SetItemCustomStartToCurrentPoint();
		}

		public void SetOrigin(RectTransform _origin)
		{
			_dragComponent.SetOrigin(_origin);
		}

		public void SetTouchOffset(Vector3 m_offset)
		{
			_dragComponent._Offset = m_offset;
		}

		protected override void TouchBegin(PointerEventData eventdata)
		{
			Debug.Log("==>Dragableitem TouchBegin");
		    base.TouchBegin(eventdata);
		}

    }
}
