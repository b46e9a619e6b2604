/*
 * Makes a UI object draggable by the pointer that pressed it. A press shifts the object by
 * _Offset, records that pointer's id and raises PointerStart. Drag events from the same pointer
 * move the RectTransform to the pointer's world point on the parent canvas, optionally locked to
 * one axis, and raise PointerDragged. Release either starts a glide back to the origin, which
 * Update runs until ObjectBackToOrigin fires, or takes the offset off again; then PointerReleased
 * fires. _pointerId, _drag and moveBackToOrigin carry this state between the pointer callbacks and
 * Update.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class IEventSystemItemDrag : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerEnterHandler, IPointerUpHandler, IDropHandler
{
    public float MoveBackSpeed = 1f;

    public DragDirection _DragDirection = DragDirection.both;
    public bool ReturnToOrigin;

    public Vector3 _Offset = Vector3.zero;
    public RectTransform _CustomStartPosition;
    /// <summary>
    /// Origin used for returns when _CustomStartPosition is null; it is set in Start,
    /// SetItemCustomStartToCurrentPoint and SetOrigin, and the last of these to run wins.
    /// </summary>
    private Vector3 _startPosition;
    private Vector3 lastPosition;

    bool moveBackToOrigin;
    
    /// <summary>
    /// -1 means no pointer owns the drag, so OnDrag ignores a second finger until the owning
    /// pointer is released.
    /// </summary>
    int _pointerId = -1;
    

    public event Action PointerStart;
    public event Action PointerDragged;
    public event Action PointerReleased;
    public event Action ObjectBackToOrigin;
    

    Vector3 _positionToMove;


    RectTransform _rectTransform;
    public bool _drag;
    float interplateValue;
    
    void Start()
    {
        // Because Start captures the origin here, a SetOrigin call made before Start is
        // overwritten.
        _startPosition = this.transform.localPosition;
	    _rectTransform = GetComponent<RectTransform>();
    }
	
	private void Update()
	{
	    if (moveBackToOrigin)
	    {
			// The loop ends when localPosition reaches the point it lerps toward: _CustomStartPosition
			// when set, else _startPosition; then ObjectBackToOrigin fires.
			if (this.transform.localPosition != (_CustomStartPosition != null ? _CustomStartPosition.localPosition : _startPosition))
		    {
			    float interplate = MoveBackSpeed*Time.deltaTime;
			    // interplateValue grows by MoveBackSpeed times deltaTime from 0 at each release, so
			    // every return glides back at the same pace.
			    interplateValue += interplate;
			    if (_CustomStartPosition != null)
			    {
				    this.transform.localPosition = Vector2.Lerp(this.transform.localPosition, _CustomStartPosition.localPosition,Mathf.Clamp01 (interplateValue));
			    }
			    else
			    {
				    this.transform.localPosition = Vector2.Lerp(this.transform.localPosition, _startPosition, Mathf.Clamp01 (interplateValue));
			    }
				
		    }
		    else
		    {
			    moveBackToOrigin = false;
			    if (ObjectBackToOrigin != null)
			    {
				    ObjectBackToOrigin();
			    }
		    }
	    }
		
	}

    public void OnPointerDown(PointerEventData eventData)
    {
		 // The offset is added on press and subtracted on release when ReturnToOrigin is false.
		 // For example, an _Offset of (0, 50, 0) lifts the item 50 units while held and drops it
		 // back by 50 on release.
		 this.transform.localPosition = this.transform.localPosition + _Offset;
		    _drag = true;
		moveBackToOrigin = false;
	      _pointerId = eventData.pointerId;

	    if (PointerStart != null)
	    {
		    PointerStart();
	    }

    }

    public void OnDrag(PointerEventData eventData)
    {
	    //If I am only who is in drag, do something
	    if (_pointerId == eventData.pointerId)
	    {
		    DragWithOffset2(eventData);
	    }
    }

	/// <summary>
	/// Sets localPosition straight from screen coordinates, with no canvas conversion.
	/// </summary>
	private void DragWithOffset(PointerEventData eventData)
	{
		Vector3 touchPos = new Vector3( eventData.position.x, eventData.position.y, 0f);

		 this.transform.localPosition = touchPos + _Offset;
	}

	private void DragWithOffset2(PointerEventData eventData)
	{
		// Drags arriving after OnPointerUp or SetItemToOrigin are ignored.
		if (!_drag)
		{
			return;
		}

		Vector3 globalMousePos;
		// The ray from pressEventCamera through the screen point is hit against the canvas plane.
		// When it misses, the method returns false, the item stays put and PointerDragged is not
		// raised.
		if (RectTransformUtility.ScreenPointToWorldPointInRectangle(GetComponentInParent<Canvas>().GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera, out globalMousePos))
		{
			Vector3 touchPos = new Vector3(globalMousePos.x, globalMousePos.y, 0f);

			if (_DragDirection == DragDirection.horizontal)
			{
				// The locked axis takes the item's current world coordinate, so only the other
				// axis follows the pointer.
				touchPos.y = this.transform.position.y; // only horizontal movement allowed
			}

			if (_DragDirection == DragDirection.vertical)
			{
				touchPos.x = this.transform.position.x;  // only vertical movement allowed
			}

			touchPos+= _Offset;
			_rectTransform.position = touchPos ;
			
			if (PointerDragged != null)
			{
				PointerDragged();
			}
			lastPosition=transform.position;
		}

	}

	public void OnPointerEnter(PointerEventData eventData)
    {

    }

    public void OnPointerUp(PointerEventData eventData)
    {
	   // The glide restarts from interplateValue 0 on every release.
	   if (ReturnToOrigin)
	   {
		   moveBackToOrigin = true;
		   interplateValue = 0;
	   }
	   else
	   {
		   this.transform.localPosition = this.transform.localPosition - _Offset;
	   }
		
	   if (PointerReleased != null)
	   {
		   PointerReleased();
	   }
				
				       // Cleared only after PointerReleased runs, so handlers still see the drag
				       // as owned.
				       _pointerId = -1;
    	_drag = false;
    }

	public void OnDrop(PointerEventData eventData)
    {
	   
    }

	/// <summary>
	/// Snaps instantly to _startPosition and ignores _CustomStartPosition. It raises
	/// PointerReleased but not ObjectBackToOrigin, and it leaves moveBackToOrigin and _pointerId
	/// unchanged.
	/// </summary>
	public void SetItemToOrigin()
	{
	    _drag = false;
	    if (PointerReleased != null)
	    {
		    PointerReleased();
	    }
		this.transform.localPosition = _startPosition ;
	}

	public void SetItemCustomStartToCurrentPoint()
	{
		_startPosition = this.transform.localPosition;
	}

	public void SetOrigin(Transform _origin)
	{
		_startPosition = _origin.localPosition;
	}

}
/// <summary>
/// both applies no axis lock in DragWithOffset2.
/// </summary>
public enum DragDirection{
	horizontal,
	vertical,
	both
}
