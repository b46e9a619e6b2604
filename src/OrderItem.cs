using UnityEngine;

/// <summary>
/// Has no behaviour; it works as a marker component.
/// </summary>
public class OrderItem : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
