using UnityEngine;

/// <summary>
/// Nothing here reads xPoint or yPoint.
/// </summary>
public class handPointing : MonoBehaviour {

    public float xPoint;
    public float yPoint;
	// Use this for initialization
	void Start () {
    }

    // Update is called once per frame
    void Update () {
		
	}
}
