/*
 * Drives a staged procedure by reacting to trigger overlaps between drop zones and dragged tools.
 * The same script sits on several objects, and which branch runs depends on this object's name or
 * tag and on the other collider's tag or name. A matching branch snaps or animates the tool, plays
 * sounds through the mySounds component on the "Sounds" object, and sets static progress fields on
 * levelManagerEyeSurgryEp1. It then calls a manager method, such as enabletweezer, enableWaterGun,
 * enableTissue, enableCottonBud or toolComplate. Most zone branches disable this object's
 * BoxCollider, so each zone accepts only one tool of a kind.
 */
using UnityEngine;
using UnityEngine.UI;
using Z;

public class CollisionScriptEp1 : MonoBehaviour {
	/// <summary>
	/// Tag given to an eyelash once it has been dropped on the plate, so the plate branch skips it
	/// on later overlaps. It is assigned in Start, so the plate branch needs Start to have run
	/// first.
	/// </summary>
	private string ExtraTag;
	// Use this for initialization
	void Start () {
		ExtraTag = "ExtraTag";
	}
	/// <summary>
	/// The checks are separate ifs rather than else-ifs, so every branch is tested on each overlap.
	/// The leftDetection and rightDetection checks on this object's name keep the left and right
	/// branches from both running.
	/// </summary>
	void OnTriggerEnter(Collider other){
		Debug.Log("Trigger "+gameObject.name);
		Debug.Log("Trigger other"+other.gameObject.name);
		//two seissor left and right//

		if(gameObject.name == "leftDetection"&&other.tag == "sessior"){
			// Scissors are matched by tag, while the later tools are matched by object name.
			// Setting the scale to 1 shows the left scissor that is already in the scene.
			GameObject.Find("sessorLeft").transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1> ().enableEyeLeft ();
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().eyeEpenSound(true);
			// Turning off this zone's collider stops a second scissor drop from repeating the
			// sounds and the manager calls.
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy (other.gameObject);
			levelManagerEyeSurgryEp1.seissorLeft = true;
			// Whichever side finishes second enables the tweezer. For example, after a left drop
			// the right flag is still false, so nothing happens; after the right drop both flags
			// are true, so enabletweezer runs.
			if(levelManagerEyeSurgryEp1.seissorRight && levelManagerEyeSurgryEp1.seissorLeft){
				GameObject.Find ("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enabletweezer();
			}
		}
		if(gameObject.name == "rightDetection"&&other.tag == "sessior"){
			// The x scale of -1 mirrors the right scissor.
			GameObject.Find("sessorRight").transform.localScale = new Vector3(-1,1,1);
			GameObject.Find ("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1> ().enableEyeRight ();
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().eyeEpenSound(true);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy (other.gameObject);
			levelManagerEyeSurgryEp1.seissorRight = true;
			if(levelManagerEyeSurgryEp1.seissorRight && levelManagerEyeSurgryEp1.seissorLeft){
				GameObject.Find ("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enabletweezer();
			}
		}


		//two dropper left and right//
		if(gameObject.name == "leftDetection"&&other.name == "droper"){
			// The dropper is kept rather than destroyed. Removing its drag components leaves it
			// parked at a fixed local position while its Animator plays.
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			Debug.LogError("left");
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3(633f,-75f,-280);
			other.GetComponent<Animator>().enabled = true;
			levelManagerEyeSurgryEp1.droperLeft = true;
			// Shrinks the dirt to zero size on x and y over 2.5 seconds, linearly.
			iTween.ScaleTo(GameObject.Find("dirtLeft"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			// Both sides call enableWaterGun, so the call runs once per side.
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enableWaterGun();
		}
		if(gameObject.name == "rightDetection"&&other.name == "droper"){
			Debug.LogError("right");
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition    = new Vector3(790f,-75f,-280);
			other.GetComponent<Animator>().enabled = true;
			levelManagerEyeSurgryEp1.droperRight = true;
			iTween.ScaleTo(GameObject.Find("dirtRight"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			// Same as the left dropper branch, with a different parked position and the right-side
			// dirt.
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enableWaterGun();
		}


		//two watergun left and right//
		if(gameObject.name == "leftDetection"&&other.name == "waterGun"){
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			// eyeEpenSound, waterSpraySound and the other sound calls all pass true here.
			GameObject.Find("Sounds").GetComponent<mySounds>().waterSpraySound(true);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localPosition = new Vector3(735f,122f,-280);
			// Expects the water gun's first child to carry a ParticleSystem, which starts the
			// spray.
			other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			levelManagerEyeSurgryEp1.waterGunLeft = true;
			// Grows the water overlay to full scale. The tissue branch later shrinks it back to
			// zero.
			iTween.ScaleTo(GameObject.Find("waterLeft"),iTween.Hash("x",1,"y",1,"time",2.5f,"easetype",iTween.EaseType.linear));
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enableTissue();
		}
		if(gameObject.name == "rightDetection"&&other.name == "waterGun"){
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().waterSpraySound(true);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			// Parks the right water gun at its own position and plays the same spray as the left
			// branch.
			other.transform.localPosition = new Vector3(920f,116f,-280);
			other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			levelManagerEyeSurgryEp1.waterGunRight = true;
			iTween.ScaleTo(GameObject.Find("waterRight"),iTween.Hash("x",1,"y",1,"time",2.5f,"easetype",iTween.EaseType.linear));
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enableTissue();
		}

		// clean eye with tissue

		if(gameObject.name == "leftDetection" && other.name == "tissuepaper"){
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().cleanWithTissueSound(true);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			// The tissue is placed at x 1170, and the pingPong tween then swings it to x 1242 and
			// back every 0.5 seconds with no end, which acts as the wiping motion.
			other.transform.localPosition    = new Vector3(1170f,-96f,-280);
			levelManagerEyeSurgryEp1.tissueLeft = true;
			iTween.MoveTo(other.gameObject,iTween.Hash("x",1242f,"y",-96f,"islocal",true,"delay",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("waterLeft"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enableCottonBud();
		}

		if(gameObject.name == "rightDetection" && other.name == "tissuepaper"){
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().cleanWithTissueSound(true);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			// Mirrors the left tissue branch, swinging between x 1337 and 1410.
			other.transform.localPosition    = new Vector3(1337f,-99f,-280);		
			levelManagerEyeSurgryEp1.tissueRight = true;
			iTween.MoveTo(other.gameObject,iTween.Hash("x",1410f,"y",-99f,"islocal",true,"delay",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("waterRight"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enableCottonBud();
		} 


		// clean eye with cottonBud
		if(gameObject.name == "leftDetection" && other.name == "cottonBud"){
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().cottonBudSound(true);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			// Shrinks the cotton bud to 0.75 before parking it. The right branch uses -0.75 on x
			// to mirror it.
			other.transform.localScale = new Vector3(0.75f,0.75f,1f);
			other.transform.localPosition =new Vector3(1461f,35f,-280);
			// Bobs the bud vertically between y 35 and y -28 in a pingPong loop.
			iTween.MoveTo(other.gameObject,iTween.Hash("x",1461f,"y",-28f,"islocal",true,"delay",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			levelManagerEyeSurgryEp1.cottonBudLeft = true;
			iTween.ScaleTo(GameObject.Find("dirt2Left"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			// Each side calls toolComplate, so it runs once per cotton bud drop.
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().toolComplate();
		}
		if(gameObject.name == "rightDetection" && other.name == "cottonBud"){
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().cottonBudSound(true);
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(other.GetComponent<DragableItem>());
			Destroy(other.GetComponent<IEventSystemItemDrag>());
			other.transform.localScale = new Vector3(-0.75f,0.75f,1f);
			other.transform.localPosition =new Vector3(1594f,29f,-280);
			// Mirrors the left cotton bud branch, with the right-side dirt.
			iTween.MoveTo(other.gameObject,iTween.Hash("x",1601f,"y",-20f,"islocal",true,"delay",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			levelManagerEyeSurgryEp1.cottonBudRight = true;
			iTween.ScaleTo(GameObject.Find("dirt2Right"),iTween.Hash("x",0,"y",0,"time",2.5f,"easetype",iTween.EaseType.linear));
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().toolComplate();
		}

		//move eyelash to palate//
		if(this.gameObject.tag == "eyelash"&& other.name =="tweezer"&& other.transform.childCount == 0){
			// This branch runs when the script is on an eyelash. The check on the tweezer's child
			// count lets it pick an eyelash only when it holds none, so it carries one at a time.
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().tweezerSound(true);
			// Parenting the eyelash under the tweezer makes it follow the tool. Removing its
			// Rigidbody and DragableItem stops physics and dragging from moving it on its own.
			this.gameObject.transform.parent = other.transform;
			this.gameObject.transform.localPosition = new Vector3(101f,48f,280f);
			// The counter counts pickups, and the plate branch later compares it against 5.
			levelManagerEyeSurgryEp1.eyelash++;
			levelManagerEyeSurgryEp1.eyelashState = true;
			Destroy(this.gameObject.GetComponent<Rigidbody>());
			Destroy(this.gameObject.GetComponent<DragableItem>());
			GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().moveInPlate();
		}
		// move out eyelash from pate//
		if(this.gameObject.name == "plate" && other.name == "tweezerParent"){
			// On the plate, the carried eyelash is found by walking from the tweezer's
			// DragableItem owner to its first child, and then to that child's first child.
			Debug.Log("palat,,,,,,,,, ");
			if(other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.childCount > 0){
				if(other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).tag != ExtraTag){
					// Retagging before reparenting means that, if this eyelash is touched again on
					// the plate, the tag check stops it from being handled twice.
					other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).tag = ExtraTag;
					GameObject.Find("Sounds").GetComponent<mySounds>().tweezerSound(true);
					GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
					other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).transform.parent = GameObject.Find("plate").transform;
					// The eyelash just reparented is the plate's last child, so it is placed at a
					// random x between -80 and 80, at a fixed height.
					GameObject.Find("plate").transform.GetChild(GameObject.Find("plate").transform.childCount-1).transform.localPosition=new Vector3(Random.Range(-80f,80f),-100f,6f);
					// Counts pickups, not drops. For example, after the fifth pickup the counter
					// is 5, so dropping that eyelash sends the plate back and enables the dropper.
					if(levelManagerEyeSurgryEp1.eyelash == 5){
						GameObject.Find("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().moveBackPlate();
						GameObject.Find ("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1>().enableDroper();
					}
				}
			}
		}
		// The stethoscope branch does not disable this collider. Removing the drag components
		// parks the stethoscope at a fixed local position before the heart-beat reader is brought
		// in.
		if(gameObject.name == "hearBeatDetector" && other.name == "skathoScope"){
			GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
			GameObject.Find("Sounds").GetComponent<mySounds>().heartBeatSound(true);
			Destroy(other.gameObject.GetComponent<DragableItem>());
			Destroy(other.gameObject.GetComponent<IEventSystemItemDrag>());
			other.gameObject.transform.localPosition = new Vector3(134f,-424f,0f);
			GameObject.Find ("levelManagerEyeSurgryEp1").GetComponent<levelManagerEyeSurgryEp1> ().moveInHeartBeatReader ();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
