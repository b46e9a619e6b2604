/*
 * Plays the car-arrival scene: Start puts the current level's rack sprite on the car's "Rack"
 * child, and one second later the car drives to x 100.42 over three seconds. When iTween reports
 * arrival, carReached stops tweens on the car's descendants and plays their sounds. Two seconds
 * after that, GameDialog is told the scene is CarScene and shows the new-item dialog for the
 * current rack.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CarScene : MonoBehaviour {

	[SerializeField]
	private GameObject car;
	private SpriteHandler spriteHandler;
	private float zoomFactor = .015f;
	private RectTransform[] carChildren;
	// Use this for initialization
	void Start () {
		spriteHandler = new SpriteHandler();
		spriteHandler.setTexturePath("Gameplay/CarScene");
		carChildren = car.GetComponentsInChildren<RectTransform>();
		foreach(RectTransform go in carChildren){
			if(go.gameObject.name == "Rack"){
				go.gameObject.GetComponent<Image>().sprite = spriteHandler.getSprite(GameManager.Instance.CurrentLevelRack + "_InCar");
			}
		}
		StartCoroutine(startEffect());
	}
	private IEnumerator startEffect(){
		yield return new WaitForSeconds(1f);
		car.GetComponent<AudioSource>().Play();
		iTween.MoveTo(car,iTween.Hash("x", 100.42, "time", 3f,"easeType",iTween.EaseType.linear,"oncomplete","carReached","oncompletetarget",this.transform.gameObject));
	}
	private void carReached(){
		Debug.Log("car reached");
		foreach(RectTransform go in carChildren){
			// carChildren includes the car itself, and IsChildOf is true only for that entry, so
			// tweens stop on every descendant but not on the car.
			if(!car.transform.IsChildOf(go.transform)){
				iTween.Stop(go.gameObject);
			}
			if(go.gameObject.GetComponent<AudioSource>() != null){
				go.gameObject.GetComponent<AudioSource>().Play();
			}

		}

		StartCoroutine(showDialog());
	}
	private IEnumerator showDialog(){
		yield return new WaitForSeconds(2f);
		showGoToStoreDialog(GameManager.Instance.CurrentLevelRack);
	}
	// Update is called once per frame
	void Update () {
	
	}
	private void showGoToStoreDialog(string rackName){
		GameObject.Find("GameDialog").GetComponent<DialogScript>().setFromScene(GameManager.SceneName.CarScene);
		GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog(DialogScript.DialogType.NewItemRequiredDialog,rackName);

	}
	public void goToStoreFromUpgrade(){
		GameManager.Instance.comingFromScene = GameManager.SceneName.Upgrade;
		// comingFromScene is set before the Store scene is loaded by build index, so the value is
		// already in place when Store starts.
		Application.LoadLevel((int)Scene.ScenesName.Store);
	}
}
