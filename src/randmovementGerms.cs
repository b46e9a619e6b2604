using UnityEngine;

public class randmovementGerms : MonoBehaviour {

	// Use this for initialization
	void Start () {
        move();
	}

    /// <summary>
    /// Same loop as randmovement, over a wider area of about ±220 around the origin.
    /// </summary>
    void move()
    {
        iTween.MoveTo(gameObject,
            iTween.Hash("x", Random.Range(-220f, 226f), "y", Random.Range(-220f, 220f), "speed",
            150f, "easetype", iTween.EaseType.linear, "oncomplete", "move", "oncompletetarget", gameObject));

    }

	// Update is called once per frame
	void Update () {
	
	}
}
