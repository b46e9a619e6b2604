/*
 * Runs a surgery scene's tool steps when a dragged tool enters a trigger on this object: the left
 * or right eye detector, the plate, the heartbeat detector or an eyelash. OnTriggerEnter tests
 * this object's name or tag together with the other collider's tag or name, and has no else
 * branches. On a match it plays sounds, snaps the tool into place, starts tweens or effects, sets
 * a static progress flag on levelManagerEyeSurgryEp4, and calls a method on the scene's
 * levelManagerEyeSurgryEp4 instance. The left and right detectors share those static flags, so
 * either side can complete a step that needs both.
 */
using UnityEngine;
using Z;

public class CollisionScriptEp4 : MonoBehaviour {
	/// <summary>
	/// Tag stamped on an eyelash once it has been dropped on the plate, so that the same lash is
	/// not moved to the plate a second time.
	/// </summary>
	private string ExtraTag;
    // Use this for initialization
    void Start () {
		ExtraTag = "ExtraTag";
    }
    
    /// <summary>
    /// Unity calls this once for each collider that enters this object's trigger. Objects are
    /// looked up by name with GameObject.Find on every call, so the scene must contain objects with
    /// exactly these names.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        Debug.Log("Trigger " + gameObject.name);
        Debug.Log("Trigger other" + other.gameObject.name);
        // Scissor step on the left eye: the tool is matched by its tag here, while most later
        // steps match by object name.
        if (gameObject.name == "leftDetection" && other.tag=="sessior")
        {
            // Makes the fixed left scissor graphic visible at full size, standing in for the
            // dragged scissor that is destroyed below.
            GameObject.Find("sessorLeft").transform.localScale = new Vector3(1, 1, 1);
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableEyeLeft();
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().eyeEpenSound(true);
            // A disabled collider gets no further trigger calls, so this detector ignores any
            // other tool until something turns its collider back on.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.gameObject);
            // The flag is static, so both detector instances read and write the same value.
            levelManagerEyeSurgryEp4.seissorLeft = true;
            // Whichever side is cut second finds both flags set and enables the tweezer. For
            // example, left then right: the left call sees seissorRight false, and the right call
            // sees both true.
            if (levelManagerEyeSurgryEp4.seissorRight && levelManagerEyeSurgryEp4.seissorLeft)
            {
                GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enabletweezer();
            }
        }
        if (gameObject.name == "rightDetection" && other.tag=="sessior")
        {
            // The x scale of -1 mirrors the right scissor graphic horizontally.
            GameObject.Find("sessorRight").transform.localScale = new Vector3(-1, 1, 1);
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableEyeRight();
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().eyeEpenSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.gameObject);
            levelManagerEyeSurgryEp4.seissorRight = true;
            if (levelManagerEyeSurgryEp4.seissorRight && levelManagerEyeSurgryEp4.seissorLeft)
            {
                GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enabletweezer();
            }
        }

        // Dropper step. Unlike the scissor step, it matches the dragged object by name.
        if (gameObject.name == "leftDetection" && other.name == "droper")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            Debug.LogError("left");
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // Removing both drag components stops the tool from being dragged again. Unity's
            // Destroy runs at the end of the frame, so the rest of this call still sees them.
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
           // Snaps the dropper to a fixed local position over the left eye.
           other.transform.localPosition = new Vector3(633, -75, -280);
            // Turns on the dropper's Animator so its animation plays at the snapped spot.
            other.GetComponent<Animator>().enabled = true;
            levelManagerEyeSurgryEp4.droperLeft = true;
            // Shrinks the left dirt to zero in x and y over 2.5 seconds at a constant rate. Either
            // side's dropper calls enableWaterGun.
            iTween.ScaleTo(GameObject.Find("dirtLeft"), iTween.Hash("x", 0, "y", 0, "time",2.5f, "easetype", iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableWaterGun();
        }
        if (gameObject.name == "rightDetection" && other.name == "droper")
        {
            Debug.LogError("right");
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(790, -75, -280);
            other.GetComponent<Animator>().enabled = true;
            levelManagerEyeSurgryEp4.droperRight = true;
            iTween.ScaleTo(GameObject.Find("dirtRight"), iTween.Hash("x", 0, "y", 0, "time", 2.5f, "easetype", iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableWaterGun();
        }

        if (gameObject.name == "leftDetection" && other.name == "waterGun")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().waterSpraySound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            // Snaps the water gun over the left eye, then plays the particle system on its first
            // child as the spray.
            other.transform.localPosition = new Vector3(735, 122, -280);
            other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            levelManagerEyeSurgryEp4.waterGunLeft = true;
            // Grows the left water overlay to full size. The tissue step later shrinks it back to
            // zero.
            iTween.ScaleTo(GameObject.Find("waterLeft"), iTween.Hash("x", 1, "y", 1, "time", 2.5f, "easetype", iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableTissue();
        }
        if (gameObject.name == "rightDetection" && other.name == "waterGun")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().waterSpraySound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(920, 116, -280);
            other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            levelManagerEyeSurgryEp4.waterGunRight = true;
            iTween.ScaleTo(GameObject.Find("waterRight"), iTween.Hash("x", 1, "y", 1, "time", 2.5f, "easetype", iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableTissue();
        }
        if (gameObject.name == "leftDetection" && other.name == "tissuepaper")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().cleanWithTissueSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(1170, -96, -280);
            levelManagerEyeSurgryEp4.tissueLeft = true;
            // Moves the tissue back and forth without end between x 1170 and x 1242 in local
            // space, taking 0.5 seconds each way, as a wiping motion.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 1242f, "y", -96f, "islocal", true, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("waterLeft"), iTween.Hash("x", 0, "y", 0, "time", 2.5f, "easetype", iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableCottonBud();
        }
        if (gameObject.name == "rightDetection" && other.name == "tissuepaper")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().cleanWithTissueSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(1337, -99, -280);
            levelManagerEyeSurgryEp4.tissueRight = true;
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 1410f, "y", -99f, "islocal", true, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("waterRight"), iTween.Hash("x", 0, "y", 0, "time", 2.5f, "easetype", iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableCottonBud();
        }

        if (gameObject.name == "leftDetection" && other.name == "cottonBud")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().cottonBudSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            // Shrinks the bud to 0.75 scale before it starts its up-and-down loop between y 35 and
            // y -28.
            other.transform.localScale = new Vector3(0.75f, 0.75f, 1);
            other.transform.localPosition = new Vector3(1461, 35, -280);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 1461f, "y", -28f, "islocal", true, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            levelManagerEyeSurgryEp4.cottonBudLeft = true;
            iTween.ScaleTo(GameObject.Find("dirt2Left"), iTween.Hash("x", 0, "y", 0, "time", 2.5f, "easetype", iTween.EaseType.linear));
            // toolComplate is called from each side's cotton bud, so it runs once per eye.
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().toolComplate();
        }
        if (gameObject.name == "rightDetection" && other.name == "cottonBud")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().cottonBudSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            // Negative x scale mirrors the bud for the right eye.
            other.transform.localScale = new Vector3(-0.75f, 0.75f, 1);
            other.transform.localPosition = new Vector3(1594, 29, -280);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 1601f, "y", -20f, "islocal", true, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            levelManagerEyeSurgryEp4.cottonBudRight = true;
            iTween.ScaleTo(GameObject.Find("dirt2Right"), iTween.Hash("x", 0, "y", 0, "time", 2.5f, "easetype", iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().toolComplate();
        }
        // Eyelash pickup. Requiring the tweezer to have no children means it can hold only one
        // lash at a time.
        if (gameObject.tag == "eyelash" && other.name == "tweezer" && other.transform.childCount==0)
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().tweezerSound(true);
            // Reparents the lash under the tweezer so it moves with the tweezer. This parenting is
            // also what the plate step looks for.
            gameObject.transform.parent = other.transform;
            gameObject.transform.localPosition = new Vector3(101, 48, 280);
            // Counts lashes as they are picked up, not as they are dropped on the plate.
            levelManagerEyeSurgryEp4.eyelash++;
            levelManagerEyeSurgryEp4.eyelashState = true;
            // Removing the Rigidbody leaves the lash's position to the tweezer it now belongs to,
            // instead of to physics.
            Destroy(gameObject.GetComponent<Rigidbody>());
            Destroy(gameObject.GetComponent<DragableItem>());
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().moveInPlate();
        }
        // Plate drop. The incoming collider is tweezerParent, and the DragableItem found in its
        // parents is the tweezer root.
        if (gameObject.name == "plate" && other.name == "tweezerParent")
        {
            Debug.Log("palat,,,,,,,,, ");
            // The root's first child holds the lash. This branch runs only when that child has a
            // lash that has not already been stamped with ExtraTag.
            if (other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.childCount > 0 && other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).tag != ExtraTag)
            {
                // The stamp is applied before the reparent, so a trigger that fires again cannot
                // move the same lash twice.
                other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).tag = ExtraTag;
                GameObject.Find("Sounds").GetComponent<mySounds>().tweezerSound(true);
                GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
                other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).transform.parent = GameObject.Find("plate").transform;
                // A just-reparented transform becomes the parent's last child, so this index
                // reaches the lash just dropped. It then gets a random x between -80 and 80 and a
                // fixed y and z.
                GameObject.Find("plate").transform.GetChild(GameObject.Find("plate").transform.childCount - 1).transform.localPosition = new Vector3(UnityEngine.Random.Range(-80f, 80f), -100, 6);
                // The plate is moved back and the dropper is enabled only on a drop made while the
                // pickup count is exactly 5. For example, after the fifth pickup sets eyelash to
                // 5, that lash's drop on the plate runs this branch.
                if (levelManagerEyeSurgryEp4.eyelash == 5)
                {
                    GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().moveBackPlate();
                    GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().enableDroper();
                }
               
            }
        }

        // Heartbeat step. The stethoscope loses its drag components and is pinned at a fixed local
        // position. This detector's collider stays enabled.
        if (gameObject.name == "hearBeatDetector" && other.name == "skathoScope")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().heartBeatSound(true);
            Destroy(other.gameObject.GetComponent<DragableItem>());
            Destroy(other.gameObject.GetComponent<IEventSystemItemDrag>());
            other.gameObject.transform.localPosition = new Vector3(134, -424, 0);
            GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().moveInHeartBeatReader();
        }

        // Matches on either detector, so whichever eye receives the eye detector first starts the
        // mini game.
        if (gameObject.name == "leftDetection" || gameObject.name=="rightDetection")
        {
            if(other.name=="eyeDetector")
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                // Destroying the eye detector object stops it from entering the other detector as
                // well.
                Destroy(other.gameObject);
                GameObject.Find("levelManagerEyeSurgryEp4").GetComponent<levelManagerEyeSurgryEp4>().startMiniGame();
            }
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
