/*
 * Animates an item that shrinks and spins while it moves in two local steps. showPackingEffect
 * stores the item and starts the tweens, and the first move's completion runs packEffectContinues.
 * That method makes the second move, hides the item, plays a sparkle sound and sends itemPacked to
 * LevelManager.
 */
using UnityEngine;
using System.Collections;

public class PackingEffect : MonoBehaviour {

    GameObject item, bag;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void showPackingEffect(GameObject item,GameObject bag)
    {
        this.item = item;
        this.bag = bag;
        iTween.ScaleTo(item,iTween.Hash("x",0.5f,"y",0.5f,"time",3.1f));
        iTween.RotateBy(item,iTween.Hash("z",-2,"time",5.1f,"loopType",iTween.LoopType.none));
        iTween.MoveTo(item, iTween.Hash("x", -24, "y", 6,"islocal",true,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","packEffectContinues"));
    }

    IEnumerator packEffectContinues()
    {
        iTween.MoveTo(item, iTween.Hash("x", -36, "y", -95, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.linear, "oncomplete", ""));
        // The item is hidden after 0.4 s, before the 0.5 s move ends, so it vanishes just short of
        // its final position.
        yield return new WaitForSeconds(0.4f);
        item.SetActive(false);
        GameObject.Find("gameplay_taskfinish_sparkle (3)").GetComponent<AudioSource>().Play();
        GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().SendMessage("itemPacked");

    }



}
