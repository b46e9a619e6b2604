/*
 * Plays and stops the game's sound effects, one method per sound, each acting on the AudioSource
 * of a GameObject assigned in the Inspector. levelManagerEyeSurgryEp5 reaches it by finding the
 * "Sounds" object and getting this component. Most methods take a bool: true plays the clip and
 * false stops it. clickSound and dropPopSound only play. Apart from what each AudioSource holds,
 * no state is kept between calls.
 */
using UnityEngine;

public class mySounds : MonoBehaviour {

    /// <summary>
    /// Each field must be a GameObject carrying an AudioSource. GetComponent is looked up on every
    /// call, and if the component is missing, the Play or Stop call throws.
    /// </summary>
    public GameObject click,objectApear,allTaskDone,bloodPresur,celebration,cleanWithTissue,cottonBud,dropPop,EnterLevel,
        eyeOpen,eyeSpray,heartBeat,insect,insectDead,leaserCam,leaserTool,liquidDrop,scanerMove,tastComplate,
        tweezer,waterSpray;
	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// Play-only: it has no stop variant, and AudioSource.Play restarts a source that is already
    /// playing, so rapid clicks restart the clip.
    /// </summary>
    public void clickSound()
    {
        Debug.Log("isPlaying.......................");
        click.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Pattern shared by the bool methods below: true calls Play, restarting the clip if it is
    /// already playing; false calls Stop, so the next Play starts from the beginning.
    /// </summary>
    public void objectApearSound(bool check)
    {
        if (check)
        {
            objectApear.GetComponent<AudioSource>().Play();
        }
        else
        {
            objectApear.GetComponent<AudioSource>().Stop();
        }
    }
    public void allTaskDoneSound(bool check)
    {
        if (check)
        {
            allTaskDone.GetComponent<AudioSource>().Play();
        }
        else
        {
            allTaskDone.GetComponent<AudioSource>().Stop();
        } 
    }

    public void bloodPresureSound(bool check)
    {
        if (check)
        {
            bloodPresur.GetComponent<AudioSource>().Play();
        }
        else
        {
            bloodPresur.GetComponent<AudioSource>().Stop();
        }
    }
    public void celebrationSound(bool check)
    {
        if (check)
        {
            celebration.GetComponent<AudioSource>().Play();
        }
        else
        {
            celebration.GetComponent<AudioSource>().Stop();
        }
    }
    public void cleanWithTissueSound(bool check)
    {
        if (check)
        {
            cleanWithTissue.GetComponent<AudioSource>().Play();
        }
        else
        {
            cleanWithTissue.GetComponent<AudioSource>().Stop();
        }
    }
    public void cottonBudSound(bool check)
    {
        if (check)
        {
            cottonBud.GetComponent<AudioSource>().Play();
        }
        else
        {
            cottonBud.GetComponent<AudioSource>().Stop();
        }
    }
    /// <summary>
    /// Like clickSound, this only plays; nothing here can stop it.
    /// </summary>
    public void dropPopSound()
    {
        dropPop.GetComponent<AudioSource>().Play();
    }
  
    public void EnterLevelSound(bool check)
    {
        if (check)
        {
            EnterLevel.GetComponent<AudioSource>().Play();
        }
        else
        {
            EnterLevel.GetComponent<AudioSource>().Stop();
        }
    }
    public void eyeEpenSound(bool check)
    {
        if (check)
        {
            eyeOpen.GetComponent<AudioSource>().Play();
        }
        else
        {
            eyeOpen.GetComponent<AudioSource>().Stop();
        } 
    }
    public void eyeSpraySound(bool check)
    {
        if (check)
        {
            eyeSpray.GetComponent<AudioSource>().Play();
        }
        else
        {
            eyeSpray.GetComponent<AudioSource>().Stop();
        }
    }
    /// <summary>
    /// Logs only on the play path. Whether a clip loops is set on its AudioSource, not here, so a
    /// looping heartbeat keeps going until this is called with false.
    /// </summary>
    public void heartBeatSound(bool check)
    {
        if (check)
        {
            Debug.Log("play...................");
            heartBeat.GetComponent<AudioSource>().Play();
        }
        else
        {
            heartBeat.GetComponent<AudioSource>().Stop();
        }
    }
    public void insectSound(bool check)
    {
        if (check)
        {
            insect.GetComponent<AudioSource>().Play();
        }
        else
        {
            insect.GetComponent<AudioSource>().Stop();
        }
    }
    /// <summary>
    /// btnGerm calls this with true for each germ pressed, so quick presses restart the clip rather
    /// than layer it.
    /// </summary>
    public void insectDeadSound(bool check)
    {
        if (check)
        {
            insectDead.GetComponent<AudioSource>().Play();
        }
        else
        {
            insectDead.GetComponent<AudioSource>().Stop();
        }
    }
    public void leaserCamSound(bool check)
    {
        if (check)
        {
            leaserCam.GetComponent<AudioSource>().Play();
        }
        else
        {
            leaserCam.GetComponent<AudioSource>().Stop();
        }
    }
    public void leaserToolSound(bool check)
    {
        if (check)
        {
            leaserTool.GetComponent<AudioSource>().Play();
        }
        else
        {
            leaserTool.GetComponent<AudioSource>().Stop();
        }
    }
    public void liquidDropSound(bool check)
    {
        if (check)
        {
            liquidDrop.GetComponent<AudioSource>().Play();
        }
        else
        {
            liquidDrop.GetComponent<AudioSource>().Stop();
        }
    }
    public void scannerMoveSound(bool check)
    {
        if (check)
        {
            scanerMove.GetComponent<AudioSource>().Play();
        }
        else
        {
            scanerMove.GetComponent<AudioSource>().Stop();
        }
    }
    public void tastComplateSound(bool check)
    {
        if (check)
        {
            tastComplate.GetComponent<AudioSource>().Play();
        }
        else
        {
            tastComplate.GetComponent<AudioSource>().Stop();
        }
    }
    public void tweezerSound(bool check)
    {
        if (check)
        {
            tweezer.GetComponent<AudioSource>().Play();
        }
        else
        {
            tweezer.GetComponent<AudioSource>().Stop();
        }
    }
    public void waterSpraySound(bool check)
    {
        if (check)
        {
            waterSpray.GetComponent<AudioSource>().Play();
        }
        else
        {
            waterSpray.GetComponent<AudioSource>().Stop();
        }
    }

        // Update is called once per frame
        void Update () {

    }
}
