using UnityEngine;
using UnityEngine.UI;

public class checkIsItemLock : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
    public void check(GameObject obj)
    {
        // Any alpha below 1 counts as locked. GameDialog2 then slides to the origin.
        if(obj.GetComponent<Image>().color.a < 1 )
        {
            iTween.MoveTo(GameObject.Find("GameDialog2"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easeType", iTween.EaseType.easeOutElastic));
        }
        
    }


    // Update is called once per frame
    void Update () {
		
	}
}
