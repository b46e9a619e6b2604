using UnityEngine;

[RequireComponent(typeof(dragHandler))]
public class DollarNoteScript : MonoBehaviour {

	private bool isCollided;
	// Use this for initialization
	void Start () {
		isCollided = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The matching collider is looked up by name as "Col_" plus this object's name every frame
		// until the first hit, and isCollided makes the hit register only once.
		if(!isCollided && GetComponent<Collider>().bounds.Intersects(GameObject.Find("Col_"+gameObject.name).GetComponent<Collider>().bounds))
		{
			isCollided = true;
			Debug.Log("Game Object name "+gameObject.name);
			Debug.Log("Money Collided");
		}
	}
}
