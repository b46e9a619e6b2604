/*
 * Runs a step-by-step tool sequence driven by trigger contacts. Each branch of OnTriggerEnter
 * pairs the name or tag of the object carrying this script with the name or tag of the entering
 * object. A match moves, rescales or destroys objects, plays sounds, sets a static flag on
 * levelManagerEyeSurgry and calls one of its methods to open the next step. The left and right
 * zones share progress only through those static fields, and every scene object is looked up by
 * name with GameObject.Find, so renaming one stops its step from matching.
 */
using UnityEngine;
using Z;

public class CollisionScript : MonoBehaviour {
	/// <summary>
	/// Marker tag set in Start; the plate branch writes it onto an eyelash it has taken off the
	/// tweezer.
	/// </summary>
	string ExtraTag ;
	// Use this for initialization
	void Start () {
	
		ExtraTag = "ExtraTag";
	}
	/// <summary>
	/// The checks are separate if statements run top to bottom, not else-if, so every branch whose
	/// conditions hold runs for the same contact.
	/// </summary>
	void OnTriggerEnter(Collider other){
		
		Debug.Log("Trigger " + transform.gameObject.name);
		Debug.Log("Trigger other" + other.gameObject.name);

		// Scissor step for the left zone, matched by the entering object's tag rather than its
		// name.
		if (gameObject.name == "leftDetection" && other.tag == "sessior"   ) {
		
			GameObject.Find ("sessorLeft").transform.localScale = new Vector3(1f, 1f,1f);
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().enableEyeLeft();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().eyeEpenSound (true);
			// Disabling this zone's BoxCollider stops it raising further trigger events, so the
			// step cannot repeat.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.gameObject);
			// The flag is set before the check below, so whichever side finishes second sees both
			// flags true and enables the tweezer.
			levelManagerEyeSurgry.seissorLeft = true;
			if (levelManagerEyeSurgry.seissorRight && levelManagerEyeSurgry.seissorLeft) {
				GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().enabletweezer ();

			}
		}
		if (gameObject.name == "rightDetection" && other.tag == "sessior" ) {
			// An x scale of -1 mirrors the right scissor against the left one, which is set to 1.
			GameObject.Find ("sessorRight").transform.localScale = new Vector3(-1f, 1f,1f);
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().enableEyeRight();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().eyeEpenSound (true);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.gameObject);
			levelManagerEyeSurgry.seissorRight = true;
			if (levelManagerEyeSurgry.seissorRight && levelManagerEyeSurgry.seissorLeft) {
				GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().enabletweezer ();
				
			}
		}
		// Dropper step: removing the drag components pins the dropper, which is then snapped to a
		// fixed local position and animated.
		if(gameObject.name == "leftDetection" && other.name == "droper"){
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			Debug.LogError ("left");
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3(633f,-75,-280f);
			other.GetComponent<Animator>().enabled = true;
			levelManagerEyeSurgry.droperLeft = true;
			// Shrinks dirtLeft to zero in x and y linearly over 2.5 seconds.
			iTween.ScaleTo(GameObject.Find("dirtLeft"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			// Called after each side's drop, not gated on both side flags as in the scissor step.
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().enableWaterGun(); 
		}

		if(gameObject.name == "rightDetection" && other.name == "droper"){
			Debug.LogError ("right");
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3(790f,-75,-280f);
			other.GetComponent<Animator>().enabled = true;
			levelManagerEyeSurgry.droperRight = true;
			iTween.ScaleTo(GameObject.Find("dirtRight"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));

			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().enableWaterGun(); 
		}
		// Water gun step. The first child of the gun must carry a ParticleSystem, or the Play call
		// below fails.
		if(gameObject.name == "leftDetection" && other.name == "waterGun"){
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().waterSpraySound (true);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3(735f,122,-280f);
			other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			levelManagerEyeSurgry.waterGunLeft= true;
			// Grows waterLeft to full size; the tissue step later shrinks it back to zero.
			iTween.ScaleTo(GameObject.Find("waterLeft"),iTween.Hash("x",1,"y",1,"time",2.5f,"easetype",iTween.EaseType.linear));
		
			
			
				GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().enableTissue();

		}
		if(gameObject.name == "rightDetection" && other.name == "waterGun"){
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().waterSpraySound (true);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			// The y works out to 116, a little below the 122 used for the left side.
			other.transform.localPosition = new Vector3(920f,122-6,-280f);
			other.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
			levelManagerEyeSurgry.waterGunRight= true;
			iTween.ScaleTo(GameObject.Find("waterRight"),iTween.Hash("x",1,"y",1,"time",2.5f,"easetype",iTween.EaseType.linear));


			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().enableTissue();

		}
		// Tissue step: the tissue is snapped into place and then wiped back and forth.
		if(gameObject.name == "leftDetection" && other.name == "tissuepaper"){
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().cleanWithTissueSound (true);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3(1170f,-96,-280f);
			levelManagerEyeSurgry.tissueLeft = true;
			// The pingPong loop runs the tissue between local x 1170 and 1242, 0.5 seconds each
			// way, and keeps repeating; y stays at -96.
			iTween.MoveTo (other.gameObject, iTween.Hash ("x", 1170f + 72,"y", -96, "islocal", true,"delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("waterLeft"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			
			
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().enableCottonBud();
			
		}
		if(gameObject.name == "rightDetection" && other.name == "tissuepaper"){

			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().cleanWithTissueSound (true);

			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			// The y works out to -99, the same y the loop below uses, so only x moves, between
			// 1337 and 1410.
			other.transform.localPosition = new Vector3(1337f,-97 -2,-280f);
			levelManagerEyeSurgry.tissueRight = true;
			iTween.MoveTo (other.gameObject, iTween.Hash ("x", 1337f + 73,"y", -99, "islocal", true,"delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("waterRight"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));

		
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().enableCottonBud();
		}
		// Cotton bud step; toolComplate is called once for each side.
		if(gameObject.name == "leftDetection" && other.name == "cottonBud"){
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().cottonBudSound (true);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			// Shrinks the bud to 0.75; the right side uses -0.75 in x to mirror it.
			other.transform.localScale = new Vector3(0.75f, 0.75f,1f);
			other.transform.localPosition = new Vector3(1461f,35,-280f);
			// Moves the bud up and down between local y 35 and -28, with x held at 1461.
			iTween.MoveTo (other.gameObject, iTween.Hash ("x", 1461f, "y",35f - 63,"islocal", true, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			levelManagerEyeSurgry.cottonBudLeft = true;
			iTween.ScaleTo(GameObject.Find("dirt2Left"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().toolComplate();
		}
		if(gameObject.name == "rightDetection" && other.name == "cottonBud"){
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().cottonBudSound (true);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localScale = new Vector3(-0.75f, 0.75f,1f);
			other.transform.localPosition = new Vector3(1594f,29,-280f);
			// The right bud moves between (1594, 29) and (1601, -20).
			iTween.MoveTo (other.gameObject, iTween.Hash ("x",1594f+7, "y",29f - 49,"islocal", true, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			levelManagerEyeSurgry.cottonBudRight = true;
			iTween.ScaleTo(GameObject.Find("dirt2Right"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().toolComplate();
		}
		// Eyelash pickup runs only while the tweezer has no child, so it holds one eyelash at a
		// time.
		if (gameObject.tag == "eyelash" && other.name == "tweezer" && other.transform.childCount == 0) {
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().tweezerSound (true);
			// Reparenting makes the eyelash follow the tweezer at a fixed local offset.
			gameObject.transform.parent = other.transform;
			gameObject.transform.localPosition = new Vector3 (101, 48, 280);
			// The counter goes up on pickup, not on drop; the plate branch reads it.
			levelManagerEyeSurgry.eyelash++;
			levelManagerEyeSurgry.eyelashState = true;
			// Removing the Rigidbody and drag component keeps physics and dragging from pulling
			// the eyelash off the tweezer.
			Destroy (gameObject.GetComponent<Rigidbody> ());
			Destroy (gameObject.GetComponent<DragableItem> ());
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().moveInPlate();

		}
		if (gameObject.name == "plate" && other.name == "tweezerParent") {
            Debug.Log("palat,,,,,,,,, ");
			// Walks from the entering object up to its DragableItem, down to that item's first
			// child, then to that child's first child, which is the held eyelash. The move runs
			// only if an eyelash is held and it does not already carry ExtraTag.
			if (other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.childCount > 0 && other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).tag != ExtraTag) {
				other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).tag = ExtraTag;
				GameObject.Find ("Sounds").GetComponent<mySounds> ().tweezerSound (true);
				GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
				// After reparenting, the tweezer has no child again, so it can take the next
				// eyelash.
				other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).transform.parent = GameObject.Find("plate").transform;

               // Reads the plate's last child, taken to be the eyelash just moved, and places it
               // at a random x from -80 to 80.
               GameObject.Find("plate").transform.GetChild(GameObject.Find("plate").transform.childCount - 1).transform.localPosition = new Vector3(Random.Range(-80f, 80f), -100, 6);
                
				// Uses an exact test, so the plate is sent back and the dropper enabled only when
				// the fifth eyelash is dropped.
				if(levelManagerEyeSurgry.eyelash == 5){
					GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().moveBackPlate();
					GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().enableDroper();
					
				}
			}
		}
		// Stethoscope step. Unlike the tool steps, it leaves this object's collider enabled.
		if(gameObject.name == "hearBeatDetector"  && other.name == "skathoScope"){
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().heartBeatSound (true);

			
			
			Destroy(other.gameObject.GetComponent<DragableItem>());
			Destroy(other.gameObject.GetComponent<IEventSystemItemDrag>());
			other.gameObject.transform.localPosition = new Vector3(134,-424,0f);
			GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry>().moveInHeartBeatReader();
			
		}
		// Either eye zone meeting eyeDetector disables that zone's collider, removes the detector
		// and starts the game through the manager.
		if (gameObject.name == "leftDetection" || gameObject.name == "rightDetection") {
			if(other.name == "eyeDetector"){
				gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(other.gameObject);
				GameObject.Find ("levelManagerEyeSurgry").GetComponent<levelManagerEyeSurgry> ().startGame ();
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
