/*
 * Runs a staged eye-surgery sequence from trigger contacts; the same script sits on several
 * objects, and each branch is picked by this object's own name or tag and the touching object's
 * name or tag. The branches are separate ifs, not else-ifs, so every contact is checked against
 * all of them. A matching branch plays sounds from "Sounds", usually removes the tool's drag
 * components and snaps it into place, then records progress in static fields of
 * levelManagerEyeSurgryEp5 and calls that manager to unlock the next tool. The calls chain
 * scissors on both sides to tweezer, five eyelashes to dropper, then water gun, tissue and cotton
 * bud.
 */
using UnityEngine;

public class CollisionScriptEp5 : MonoBehaviour {

	/// <summary>
	/// Tag given to an eyelash once it is on the plate, so a later plate contact does not move it
	/// again.
	/// </summary>
	private string ExtraTag;
	// Use this for initialization
	void Start () {
		ExtraTag = "ExtraTag";
	}

	void OnTriggerEnter(Collider other)
	{
		Debug.Log("Trigger " + this.gameObject.name);
		Debug.Log("Trigger other" + other.gameObject.name);
		// Here the script sits on a detection zone; scissors are matched by tag, while the later
		// tools are matched by object name.
		if (this.gameObject.name == "leftDetection" && other.tag == "sessior") {
			// Scale (1,1,1) shows the left scissor prop; the right branch uses an x of -1 to
			// mirror it.
			GameObject.Find ("sessorLeft").transform.localScale = new Vector3 (1, 1, 1);
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableEyeLeft ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().eyeEpenSound (true);
			// Disabling this zone's collider stops it from firing again for the same step.
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.gameObject);
			levelManagerEyeSurgryEp5.seissorLeft = true;
			// Each side sets only its own flag, so whichever side finishes second passes this
			// check and unlocks the tweezer.
			if (levelManagerEyeSurgryEp5.seissorRight && levelManagerEyeSurgryEp5.seissorLeft) {
				GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enabletweezer ();
			}
		}
		if (this.gameObject.name == "rightDetection" && other.tag == "sessior") {

			// Same steps as the left branch, with the mirrored scale and the right-side flag and
			// manager call.
			GameObject.Find ("sessorRight").transform.localScale = new Vector3 (-1, 1, 1);


			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableEyeRight ();
			
			
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().eyeEpenSound (true);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.gameObject);
			levelManagerEyeSurgryEp5.seissorRight = true;
			if (levelManagerEyeSurgryEp5.seissorRight && levelManagerEyeSurgryEp5.seissorLeft) {
				GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enabletweezer ();
			}
			
		}
		if (this.gameObject.name == "leftDetection" && other.name == "droper") {
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			Debug.LogError ("left");
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Removing both drag components keeps the tool in the position set on the next line.
			Destroy (other.GetComponent<Z.DragableItem>());
			Destroy (other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3 (633f, -75f, -280f);
			// Enabling the Animator starts the dropper's animation once it is locked in place.
			other.GetComponent<Animator> ().enabled = true;
			levelManagerEyeSurgryEp5.droperLeft = true;

			// Shrinks the left dirt to zero width and height over 2.5 seconds.
			iTween.ScaleTo(GameObject.Find("dirtLeft"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype", iTween.EaseType.linear));

			// Both dropper branches call this, so it runs once for each side that is treated.
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableWaterGun ();

		}
		if (this.gameObject.name == "rightDetection" && other.name == "droper") {
			Debug.LogError ("right");
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.GetComponent<Z.DragableItem>());
			Destroy (other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3 (790, -75f, -280f);
			other.GetComponent<Animator> ().enabled = true;
			levelManagerEyeSurgryEp5.droperRight = true;
			iTween.ScaleTo(GameObject.Find("dirtRight"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype", iTween.EaseType.linear));

			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableWaterGun ();

		}
		if(this.gameObject.name=="leftDetection" && other.name=="waterGun")
		{
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().waterSpraySound (true);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.GetComponent<Z.DragableItem>());
			Destroy (other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3 (735, 122, -280f);
			// Needs a ParticleSystem on the water gun's first child; otherwise GetComponent
			// returns null and Play throws.
			other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			levelManagerEyeSurgryEp5.waterGunLeft = true;
			// Grows the water overlay from its current scale up to 1; the tissue branch later
			// shrinks it back to 0.
			iTween.ScaleTo(GameObject.Find("waterLeft"),iTween.Hash("x",1,"y",1,"time",2.5f,"easetype", iTween.EaseType.linear));
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableTissue ();
		}
		if(this.gameObject.name=="rightDetection" && other.name=="waterGun")
		{
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().waterSpraySound (true);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.GetComponent<Z.DragableItem>());
			Destroy (other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3 (920, 116, -280f);
			other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			levelManagerEyeSurgryEp5.waterGunRight = true;
			iTween.ScaleTo(GameObject.Find("waterRight"),iTween.Hash("x",1,"y",1,"time",2.5f,"easetype", iTween.EaseType.linear));
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableTissue ();
		}
		if(this.gameObject.name=="leftDetection" && other.name=="tissuepaper")
		{
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().cleanWithTissueSound(true);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.GetComponent<Z.DragableItem>());
			Destroy (other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3 (1170, -96f, -280f);
			levelManagerEyeSurgryEp5.tissueLeft = true;
			// Ping-pongs the tissue between local x 1170 and 1242 every 0.5 seconds, with no end,
			// as a wiping motion.
			iTween.MoveTo(other.gameObject,iTween.Hash("x",1242f,"y",-96f,"islocal",true,"delay",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("waterLeft"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype", iTween.EaseType.linear));
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableCottonBud ();

		}
		if(this.gameObject.name=="rightDetection" && other.name=="tissuepaper")
		{
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().cleanWithTissueSound(true);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.GetComponent<Z.DragableItem>());
			Destroy (other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3 (1337, -99f, -280f);
			levelManagerEyeSurgryEp5.tissueRight = true;
			iTween.MoveTo(other.gameObject,iTween.Hash("x",1410f,"y",-99f,"islocal",true,"delay",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("waterRight"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype", iTween.EaseType.linear));
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableCottonBud ();

		}
		if(this.gameObject.name=="leftDetection" && other.name=="cottonBud")
		{

			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().cottonBudSound(true);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.GetComponent<Z.DragableItem>());
			Destroy (other.GetComponent<IEventSystemItemDrag>());
			// Shrinks the bud to 0.75; the right branch uses -0.75 on x to mirror it.
			other.transform.localScale = new Vector3 (0.75f, 0.75f, 1f);
			other.transform.localPosition = new Vector3 (1461, 35, -280f);
			// Bobs the bud between local y 35 and -28 in a loop while the second dirt layer fades.
			iTween.MoveTo(other.gameObject,iTween.Hash("x",1461f,"y",-28f,"islocal",true,"delay",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			levelManagerEyeSurgryEp5.cottonBudLeft = true;
			iTween.ScaleTo(GameObject.Find("dirt2Left"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype", iTween.EaseType.linear));
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().toolComplate ();

		}
		if(this.gameObject.name=="rightDetection" && other.name=="cottonBud")
		{
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().cottonBudSound(true);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.GetComponent<Z.DragableItem>());
			Destroy (other.GetComponent<IEventSystemItemDrag>());
			other.transform.localScale = new Vector3 (-0.75f, 0.75f, 1f);
			other.transform.localPosition = new Vector3 (1594, 29, -280f);
			iTween.MoveTo(other.gameObject,iTween.Hash("x",1601f,"y",-20f,"islocal",true,"delay",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			levelManagerEyeSurgryEp5.cottonBudRight = true;
			iTween.ScaleTo(GameObject.Find("dirt2Right"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype", iTween.EaseType.linear));
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().toolComplate ();
		}
		// In this branch the script is on an eyelash, and the tweezer is the object touching it.
		if(this.gameObject.tag=="eyelash" && other.name=="tweezer")
		{
			// A tweezer with no children is empty, so it can hold only one eyelash at a time.
			if (other.transform.childCount == 0) {
				GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
				GameObject.Find ("Sounds").GetComponent<mySounds> ().tweezerSound (true);	
				// Parenting the eyelash to the tweezer makes it follow the drag; the Rigidbody is
				// removed below so physics no longer moves it.
				this.gameObject.transform.parent = other.transform;
				this.gameObject.transform.localPosition = new Vector3 (101f, 48f, 280f);

				// The count goes up when an eyelash is picked up, not when it lands on the plate.
				levelManagerEyeSurgryEp5.eyelash++;
				levelManagerEyeSurgryEp5.eyelashState = true;
				Destroy (this.gameObject.GetComponent<Rigidbody> ());
				Destroy (this.gameObject.GetComponent<Z.DragableItem> ());
				GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().moveInPlate ();
			}

		}
		// Plate branch: the tweezer's parent object touches the plate.
		if (this.gameObject.name == "plate" && other.name == "tweezerParent") {
			print ("palat,,,,,,,,, ");
			// Finds the DragableItem on tweezerParent or one of its ancestors; that object's first
			// child must itself have a child, which is the eyelash being carried.
			if (other.GetComponentInParent<Z.DragableItem> ().transform.GetChild (0).transform.childCount > 0) {
				// An eyelash already tagged has been dropped, so repeated contacts do nothing.
				if (other.GetComponentInParent<Z.DragableItem> ().transform.GetChild (0).transform.GetChild (0).tag != ExtraTag) {
					other.GetComponentInParent<Z.DragableItem> ().transform.GetChild (0).transform.GetChild (0).tag = ExtraTag;
					GameObject.Find ("Sounds").GetComponent<mySounds> ().tweezerSound (true);
					GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
					// Moving the eyelash to the plate also empties the tweezer, so the pickup
					// check above passes again.
					other.GetComponentInParent<Z.DragableItem> ().transform.GetChild (0).transform.GetChild (0).transform.parent = GameObject.Find ("plate").transform;
					// The eyelash just reparented is the plate's last child; it is placed at y
					// -100 with a random x between -80 and 80.
					GameObject.Find ("plate").transform.GetChild (GameObject.Find ("plate").transform.childCount - 1).transform.localPosition = new Vector3 (UnityEngine.Random.Range (-80f, 80), -100f, 6f);
					// Because pickups raise the count, it first reads 5 when the fifth eyelash is
					// carried here; only that drop puts the plate back and unlocks the dropper.
					if (levelManagerEyeSurgryEp5.eyelash == 5) {
						GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().moveBackPlate ();
						GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().enableDroper ();
					}
				}
			}
		}

		// Locks the skathoScope at a fixed local position and asks the manager to bring in the
		// heart beat reader.
		if(this.gameObject.name=="hearBeatDetector" && other.name=="skathoScope")
		{
			GameObject.Find ("Sounds").GetComponent<mySounds> ().dropPopSound ();
			GameObject.Find ("Sounds").GetComponent<mySounds> ().heartBeatSound(true);
			Destroy(other.gameObject.GetComponent<Z.DragableItem> ());
			Destroy(other.gameObject.GetComponent<IEventSystemItemDrag> ());
			other.gameObject.transform.localPosition =new Vector3(134f,-424f,0f);
			GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().moveInHeartBeatReader ();
		}

		// Either side's zone reacts to eyeDetector; the detector is destroyed, so the mini game
		// starts on first contact only.
		if (this.gameObject.name == "leftDetection" || this.gameObject.name == "rightDetection" ) {
			
			if(other.name=="eyeDetector" )
			{
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				Destroy (other.gameObject);
				GameObject.Find ("levelManagerEyeSurgryEp5").GetComponent<levelManagerEyeSurgryEp5> ().startMiniGame ();
			}

		}
	}


	// Update is called once per frame
	void Update () {
	
	}
}
