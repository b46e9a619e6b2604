/*
 * Each frame tests whether this object's collider bounds overlap toCollideWith's. On the first
 * overlap it clears GameManager's isItemValueEntered flag, reparents the object named "PriceTag"
 * under "Racks", adds a PackingEffect, and destroys this script and its dragHandler, so the test
 * and the dragging both stop.
 */
using UnityEngine;

[RequireComponent(typeof(dragHandler))]
public class ItemPackedScript : MonoBehaviour {
    public GameObject toCollideWith;
    private bool isCollided;
    public GameObject text;
	// Use this for initialization
	void Start () {
		isCollided = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GetComponent<Collider>().bounds.Intersects(toCollideWith.GetComponent<Collider>().bounds) && 
		    !isCollided)
		{
			GameManager.Instance.isItemValueEntered=false;
			isCollided = true;
			GameObject.Find("PriceTag").transform.parent=GameObject.Find("Racks").transform;
			
			gameObject.AddComponent<PackingEffect>().showPackingEffect(gameObject, toCollideWith);
			Debug.Log("Hiding PriceTag");

			Destroy(GetComponent<ItemPackedScript>());
			Destroy(GetComponent<dragHandler>());
		}
	}

	void itemAnimation()
	{
		
		// Requires toCollideWith to have at least two children; it tweens over 0.5 seconds to the
		// second child's x and y.
		iTween.MoveTo(gameObject, iTween.Hash("x", toCollideWith.transform.GetChild(1).gameObject.transform.position.x,
		                                      "y", toCollideWith.transform.GetChild(1).gameObject.transform.position.y,
		                                      "time", 0.5, "easeType", iTween.EaseType.linear, "oncomplete", "animationComplete"));
	}

	void animationComplete()
	{

		// Called by iTween's oncomplete message when the tween ends.
		GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().SendMessage("itemPacked");

	}
	
	
	
	
	
}
