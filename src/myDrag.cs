/*
 * Handles mouse input on an object named btnRight or btnLeft. Pressing it tweens the camra object
 * toward one x end, and releasing pauses that tween. Down, move and up events are raised for
 * subscribers after each built-in behaviour.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so one is
/// required here.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class myDrag : MonoBehaviour 
{
	private Vector3 screenPoint;
	private Vector3 offset;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	public GameObject camra;

	
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
		if(gameObject.name == "btnRight")
		{
			print("Drag is added on right");
			// Resume is needed because OnMouseUp pauses the tweens. The new MoveTo then heads for
			// x -1839 at speed 200.
			iTween.Resume(camra);
			iTween.Resume(gameObject);
			iTween.MoveTo(camra, iTween.Hash("x", -1839f, "speed", 200f ,"easeType", iTween.EaseType.linear));
		}
		if(gameObject.name == "btnLeft")
		{
			print("Drag is added on left");
			iTween.Resume(camra);
			iTween.MoveTo(camra, iTween.Hash("x", 0.0000f, "speed", 200f ,"easeType", iTween.EaseType.linear));
		}

		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	


	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		// Pausing leaves the camera where it stopped, so a later press continues from that point.
		iTween.Pause(camra);
		iTween.Pause(gameObject);
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	
}
