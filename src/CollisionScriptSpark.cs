using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts how long a pimple stays in contact with the spark tool and pops it when the count passes
/// 100.
/// </summary>
public class CollisionScriptSpark : MonoBehaviour {

	public GameObject partical;
	public Text text;
	public int count;
	// Use this for initialization
	void Start () {
		count = 0;
		text.text = levelManagerEyeSurgryEp3.pimpleCounter + " / 3";
	}

	void OnTriggerEnter(Collider other)
	{
		Debug.LogError("Trigger " + this.gameObject.name);
		Debug.LogError("Trigger other" + other.gameObject.name);

		if (this.gameObject.tag == "pimple" && other.name == "pimpleSpark") {
			
			// The spark tool's animation runs only while it touches a pimple.
			other.gameObject.GetComponentInParent<Animator>().enabled = true ;

		}
	}

	private void OnTriggerStay(Collider other)
	{
		if (this.gameObject.tag == "pimple" && other.name == "pimpleSpark") {
			
			// The count rises once per physics step while touching, so holding time depends on the
			// fixed timestep: at 50 steps per second, about 2 seconds.
			count++;
			Debug.Log (count);
			iTween.Resume (this.gameObject);
			iTween.ScaleTo(this.gameObject,iTween.Hash("x",4f ,"y",4f , "easetype", iTween.EaseType.linear,"time",0.2f,"loopType",iTween.LoopType.pingPong));
			// Only the step that reaches 101 pops the pimple: the Destroy below waits for the end of
			// the frame, and more steps may run before then.
			if (count == 101) {
				// The counter is static, so it persists between pimples, and the eye test starts
				// only when it reaches exactly 3.
				levelManagerEyeSurgryEp3.pimpleCounter++;
				text.text = levelManagerEyeSurgryEp3.pimpleCounter + " / 3";
				if (levelManagerEyeSurgryEp3.pimpleCounter == 3) {
					GameObject.Find ("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3> ().startEyeTest ();
				}
				other.gameObject.GetComponentInParent<Animator>().enabled = false ;
				Destroy (this.gameObject);
			}

		}

	}

	private void OnTriggerExit(Collider other)
	{
		// Leaving the pimple resets its progress to zero; this runs for any collider, not only the
		// spark.
		count = 0;
		if (other.gameObject.GetComponentInParent<Animator>() != null)
		other.gameObject.GetComponentInParent<Animator>().enabled = false ;
		iTween.Pause (this.gameObject);

	}

	// Update is called once per frame
	void Update () {
	
	}
}
