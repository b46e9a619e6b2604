using UnityEngine;

public class randmovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
        move();
	}

    /// <summary>
    /// Each tween calls move again when it ends, so the object wanders until destroyed. With speed
    /// set, the travel time depends on distance.
    /// </summary>
    void move()
    {
        iTween.MoveTo(gameObject,
            iTween.Hash("x", Random.Range(-156f, 156f), "y",Random.Range(-100f,100f), "speed", 
            150f, "easetype", iTween.EaseType.linear, "oncomplete", "move", "oncompletetarget", gameObject));

    }

	// Update is called once per frame
	void Update () {
	
	}
}
