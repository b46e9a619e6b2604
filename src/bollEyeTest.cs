/*
 * Scores a positioning task out of three. Each frame while the static isGameStart flag is set, the
 * green marker shows only within 34 local units of the eye ball, and detectEyeBall counts a hit at
 * that same distance.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;


public class bollEyeTest : MonoBehaviour
{
	public GameObject green;
	public GameObject eyeBall;
	public Text scoreText;

	int score;

	public static bool isGameStart;
	// Use this for initialization
	void Start ()
	{
		score = 0;
		scoreText.text = score+" / 3";
	}
	public void detectEyeBall(){
		if (Vector2.Distance(green.transform.localPosition,eyeBall.transform.localPosition)<34f)
			{
				Debug.Log ("correct");
			GameObject.Find ("Sounds").GetComponent<mySounds> ().clickSound ();
			score++;
			scoreText.text = score + " / 3";
				// Only the third hit starts the eye test, because score reaches 3 just once; later
				// hits go past 3 without calling it again.
				if (score == 3) {
					GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().callForStartEyeTest();
				}
			}
			else{
				Debug.Log ("wrong");
			}

	}
	// Update is called once per frame
	void Update ()
	{
		if (isGameStart) {
			if (Vector2.Distance(green.transform.localPosition,eyeBall.transform.localPosition)<34f)
			{
					green.SetActive (true);
			}
			else{
					green.SetActive (false);
			}
		}
	}
}
