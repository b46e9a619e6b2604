/*
 * Runs the drop zones of an eye-surgery scene: when a dragged tool enters a zone's trigger, the
 * matching branch plays sounds, locks the tool in place and advances the procedure. Each zone is
 * known by its own GameObject name or tag, and each tool by its name or tag. Progress lives in
 * static fields on levelManagerEyeSurgryEp3, which the manager is then asked to act on through
 * methods such as enabletweezer or enableWaterGun. The order shown is scissors on both sides, then
 * tweezer, then eyelashes onto the plate, and after five the droper, water gun, tissue and cotton
 * bud, ending in toolComplate. Scene objects are looked up with GameObject.Find on each use, so
 * the names must match the scene exactly.
 */
using System;
using UnityEngine;
using Z;

/// <summary>
/// One script serves every zone: which branches can fire depends on the name or tag of the object
/// it is attached to.
/// </summary>
public class CollisionScriptEp3 : MonoBehaviour {

    /// <summary>
    /// Tag written onto an eyelash once it has been dropped on the plate. It marks that lash as
    /// handled, and because the lash loses its "eyelash" tag, the pickup branch can no longer match
    /// it.
    /// </summary>
    private string ExtraTag;

    private void Start()
    {
        // Assigned here, not in an initializer, so it is null until Start has run.
        ExtraTag = "ExtraTag";
    }

    /// <summary>
    /// The checks are separate ifs, not else-ifs, so every branch whose zone and tool both match
    /// runs for the same contact.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {

        Debug.Log("Trigger " + gameObject.name);
        Debug.Log("Trigger other" + other.gameObject.name);

        // Left scissor step: the dragged scissor is destroyed and the scene's own sessorLeft
        // object is shown at full size in its place.
        if (this.gameObject.name == "leftDetection" && other.tag == "sessior")
        {
            GameObject.Find("sessorLeft").transform.localScale = new Vector3(1, 1, 1);
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableEyeLeft();
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().eyeEpenSound(true);
            // Turning off this zone's BoxCollider makes the step fire only once, even if another
            // tool later passes through.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.gameObject);
            levelManagerEyeSurgryEp3.seissorLeft = true;
            // Each side sets its own flag before this check, so the tweezer is enabled by
            // whichever side finishes second.
            if (levelManagerEyeSurgryEp3.seissorRight && levelManagerEyeSurgryEp3.seissorLeft)
            {
                GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enabletweezer();
            }
        }
        if (this.gameObject.name == "rightDetection" && other.tag == "sessior")
        {
            // An x scale of -1 shows the right scissor as a mirror image of the left one.
            GameObject.Find("sessorRight").transform.localScale = new Vector3(-1, 1, 1);
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableEyeRight();
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().eyeEpenSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.gameObject);
            levelManagerEyeSurgryEp3.seissorRight = true;
            if (levelManagerEyeSurgryEp3.seissorRight && levelManagerEyeSurgryEp3.seissorLeft)
            {
                GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enabletweezer();
            }
        }
        // Droper on the left: removing DragableItem and IEventSystemItemDrag ends dragging, and
        // the tool is parked at a fixed local position where its Animator starts to play.
        if (this.gameObject.name == "leftDetection" && other.name == "droper")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            Debug.LogError("left");
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(633, -75, -280);
            other.GetComponent<Animator>().enabled = true;
            levelManagerEyeSurgryEp3.droperLeft = true;
            // dirtLeft shrinks from its current size to zero over 2.5 seconds at a constant rate.
            iTween.ScaleTo(GameObject.Find("dirtLeft"), iTween.Hash("x", 0, "y", 0,
                                                           "time", 2.5f, "easetype",
                                                           iTween.EaseType.linear));
            // The water gun is enabled as soon as either side gets the droper, without checking
            // the other side's flag as the scissor steps do; with both sides done it is called
            // twice.
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableWaterGun();
        }
        if (this.gameObject.name == "rightDetection" && other.name == "droper")
        {
            Debug.LogError("right");
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(790, -75, -280);
            other.GetComponent<Animator>().enabled = true;
            levelManagerEyeSurgryEp3.droperRight = true;
            iTween.ScaleTo(GameObject.Find("dirtRight"), iTween.Hash("x", 0, "y", 0,
                                                           "time", 2.5f, "easetype",
                                                           iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableWaterGun();
        }
        // Water gun on the left: the tool is parked and the particle system on its first child is
        // started, so the gun must have at least one child carrying a ParticleSystem.
        if (this.gameObject.name == "leftDetection" && other.name == "waterGun")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().waterSpraySound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(735, 122, -280);
            other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            levelManagerEyeSurgryEp3.waterGunLeft = true;
            // waterLeft grows to scale 1 over 2.5 seconds; the tissue step later shrinks it back
            // to zero.
            iTween.ScaleTo(GameObject.Find("waterLeft"), iTween.Hash("x", 1, "y", 1,
                                                           "time", 2.5f, "easetype",
                                                           iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableTissue();
        }
        if (this.gameObject.name == "rightDetection" && other.name == "waterGun")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().waterSpraySound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(920, 116, -280);
            other.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            levelManagerEyeSurgryEp3.waterGunRight = true;
            iTween.ScaleTo(GameObject.Find("waterRight"), iTween.Hash("x", 1, "y", 1,
                                                           "time", 2.5f, "easetype",
                                                           iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableTissue();
        }
        // Tissue on the left: the tissue is parked at x 1170, then moves back and forth to x 1242
        // in 0.5-second legs on a ping-pong loop, which looks like wiping.
        if (this.gameObject.name == "leftDetection" && other.name == "tissuepaper")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().cleanWithTissueSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(1170, -96, -280);
            levelManagerEyeSurgryEp3.tissueLeft = true;
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 1242f, "y", -96f, "islocal", true, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            // The water shown by the water-gun step is scaled back to zero here.
            iTween.ScaleTo(GameObject.Find("waterLeft"), iTween.Hash("x", 0, "y", 0,
                                               "time", 2.5f, "easetype",
                                               iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableCottonBud();
        }
        if (this.gameObject.name == "rightDetection" && other.name == "tissuepaper")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().cleanWithTissueSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localPosition = new Vector3(1337, -99, -280);
            levelManagerEyeSurgryEp3.tissueRight = true;
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 1410f, "y", -99f, "islocal", true, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("waterRight"), iTween.Hash("x", 0, "y", 0,
                                               "time", 2.5f, "easetype",
                                               iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableCottonBud();
        }
        // Cotton bud on the left: scaled to 0.75 and parked, then it bobs between y 35 and y -28
        // in 0.5-second legs while dirt2Left shrinks away.
        if (this.gameObject.name == "leftDetection" && other.name == "cottonBud")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().cottonBudSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            other.transform.localScale = new Vector3(0.75f, 0.75f, 1);
            other.transform.localPosition = new Vector3(1461, 35, -280);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 1461f, "y", -28f, "islocal", true, 
                                                            "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            levelManagerEyeSurgryEp3.cottonBudLeft = true;
            iTween.ScaleTo(GameObject.Find("dirt2Left"), iTween.Hash("x", 0, "y", 0,
                                               "time", 2.5f, "easetype",
                                               iTween.EaseType.linear));
            // Each side calls toolComplate once when its cotton bud lands.
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().toolComplate();
        }
        if (this.gameObject.name == "rightDetection" && other.name == "cottonBud")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().cottonBudSound(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.GetComponent<DragableItem>());
            Destroy(other.GetComponent<IEventSystemItemDrag>());
            // A negative x scale mirrors the right cotton bud; its ping-pong runs from (1594, 29)
            // to (1601, -20).
            other.transform.localScale = new Vector3(-0.75f, 0.75f, 1);
            other.transform.localPosition = new Vector3(1594, 29, -280);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 1601f, "y", -20f, "islocal", true, 
                                                            "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            levelManagerEyeSurgryEp3.cottonBudRight = true;
            iTween.ScaleTo(GameObject.Find("dirt2Right"), iTween.Hash("x", 0, "y", 0,
                                               "time", 2.5f, "easetype",
                                               iTween.EaseType.linear));
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().toolComplate();
        }
        // Pickup branch, running on an eyelash itself. A tweezer with no children is not yet
        // holding anything, so it can take only one lash at a time.
        if (gameObject.tag == "eyelash" && other.name == "tweezer" && other.transform.childCount == 0)
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().tweezerSound(true);
            // Parenting the lash to the tweezer makes it follow the tool while it is dragged; the
            // local position places it at the tip.
            gameObject.transform.parent = other.transform;
            gameObject.transform.localPosition = new Vector3(101, 48, 280);
            // The counter goes up at pickup, not at drop, so the plate check below reads how many
            // lashes have been picked up.
            levelManagerEyeSurgryEp3.eyelash++;
            levelManagerEyeSurgryEp3.eyelashState = true;
            // Removing the Rigidbody and DragableItem stops the lash from moving under physics or
            // being dragged on its own.
            Destroy(gameObject.GetComponent<Rigidbody>());
            Destroy(gameObject.GetComponent<DragableItem>());
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().moveInPlate();
        }
        // Drop branch on the plate. The first child of the dragged object is taken as the tool,
        // and that child's first child as the lash it holds.
        if (this.gameObject.name == "plate" && other.name == "tweezerParent")
        {
            Debug.Log("palat,,,,,,,,, ");
            // A lash that already carries ExtraTag is skipped, so one lash cannot be dropped
            // twice.
            if (other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.childCount > 0 &&
                other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).tag != ExtraTag)
            {
                other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).tag = ExtraTag;
                GameObject.Find("Sounds").GetComponent<mySounds>().tweezerSound(true);
                GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
                // Reparenting moves the lash out of the tweezer, which leaves the tweezer's child
                // count at zero so it can pick up the next lash.
                other.GetComponentInParent<DragableItem>().transform.GetChild(0).transform.GetChild(0).transform.parent = GameObject.Find("plate").transform;
                // A newly parented transform becomes the plate's last child, so the last index is
                // the lash just dropped; it lands at y -100 with a random x between -80 and 80.
                GameObject.Find("plate").transform.GetChild(GameObject.Find("plate").transform.childCount - 1).transform.localPosition = new Vector3(UnityEngine.Random.Range(-80f, 80f), -100, 6);
                // Equality with 5 means the plate leaves and the droper is enabled on the drop
                // that follows the fifth pickup, and only then.
                if (levelManagerEyeSurgryEp3.eyelash == 5)
                {
                    GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().moveBackPlate();
                    GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().enableDroper();
                }
            }
        }
        // Stethoscope: dragging is removed and the tool is snapped to a fixed spot. This zone's
        // collider stays enabled, unlike the other zones.
        if (this.gameObject.name == "hearBeatDetector" && other.name == "skathoScope")
        {
            GameObject.Find("Sounds").GetComponent<mySounds>().dropPopSound();
            GameObject.Find("Sounds").GetComponent<mySounds>().heartBeatSound(true);
            Destroy(other.gameObject.GetComponent<DragableItem>());
            Destroy(other.gameObject.GetComponent<IEventSystemItemDrag>());
            other.gameObject.transform.localPosition = new Vector3(134, -424, 0);
            GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().moveInHeartBeatReader();

        }
        // The pimple remover works on either side. That zone is switched off, the tool is
        // destroyed and the manager starts its mini game.
        if (this.gameObject.name == "leftDetection" || this.gameObject.name == "rightDetection")
        {
            if (other.name == "pimpleRemover")
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                Destroy(other.gameObject);
                GameObject.Find("levelManagerEyeSurgryEp3").GetComponent<levelManagerEyeSurgryEp3>().startMiniGame();
            }
        }
    }

    void Update ()
    {
		
	}

}
