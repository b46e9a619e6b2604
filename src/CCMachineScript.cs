/*
 * Holds the card machine's display and the decimal and enter flags that the keypad buttons read
 * and write, and resets them at start. When the keypad reports the right amount,
 * correctPriceEntered hides the pointing hand and prompt, shows and animates the bill slip, plays
 * the receipt sound and disables the help desk. A coroutine one second later makes the slip
 * clickable and re-enables the help desk. The machine can also switch the digit, point and clear
 * keys together, and passes a card collision on to the level manager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;

public class CCMachineScript : MonoBehaviour 
{
   public GameObject text;
   public bool isCCDecimalPressed;
   public bool isCCEnterBtnPressed;

	void Start () 
	{
		initializeCCMachine();
	}
	
	// Update is called once per frame
	void Update()
	{

	}
	public void initializeCCMachine()
	{
        text.GetComponent<Text>().text = "0";
        isCCDecimalPressed = false;
        isCCEnterBtnPressed = false;
	}
	
	public void correctPriceEntered()
	{
 		GameObject.Find("Pointinghand").GetComponent<Image>().enabled = false;
        GameObject.Find("Calculator").GetComponent<CalculatorScript>().HideEnterCorrectPrice();
		Debug.Log("Right Value entered");
        GameObject.Find("POSbillSlip").GetComponent<Image>().enabled = true;
		GameObject.Find("POSbillSlip").GetComponent<Animator>().enabled = true;
		GameObject.Find("TILL RECEIPT").GetComponent<AudioSource>().Play();
		// The help desk stays disabled for that one second, until enableBillSlip turns it back on.
		GameObject.Find("helpDesk").GetComponent<Button>().enabled = false;
		StartCoroutine(enableBillSlip());
	}
	IEnumerator enableBillSlip()
	{
		yield return new WaitForSeconds(1f);
		// Until this runs, a second after a correct entry, clicking the slip does not call
		// moveReciept. The slip keeps one MoveItemScript and one listener, however often a
		// correct price is entered.
		if (GameObject.Find("POSbillSlip").GetComponent<MoveItemScript>() == null)
		GameObject.Find("POSbillSlip").AddComponent<MoveItemScript>();
		GameObject.Find("POSbillSlip").GetComponent<Button>().onClick.RemoveAllListeners();
		GameObject.Find("POSbillSlip").GetComponent<Button>().onClick.AddListener(()=>
        {
            GameObject.Find("POSbillSlip").GetComponent<MoveItemScript>().moveReciept(GameObject.Find("Col_Return"),false);
            });
		GameObject.Find("helpDesk").GetComponent<Button>().enabled = true;
        // With hand assistance on, the hand points at the slip only once it has become clickable.
        if (GameManager.Instance.isHandAssistanceActivated)
        {
            GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().showHandAssistance(GameObject.Find("POSbillSlip"));
        }
      	}

void enableKeypad(bool e)
{
    // The keys are expected to be named Pos0 through Pos9, and i runs up to 9 inclusive so all ten
    // are switched.
    for(int i=0;i<=9;i++)
    {
    GameObject.Find("Pos"+i).GetComponent<Button>().enabled = e;
    }
    GameObject.Find("cc_decimal").GetComponent<Button>().enabled = e;
}

/// <summary>
/// The clear key is switched here as well as the keypad, so enableCCMachine(false) leaves no key
/// active.
/// </summary>
public void enableCCMachine(bool e)
{
    enableKeypad(e);
    GameObject.Find("CC_Clear").GetComponent<Button>().enabled = e;
}
void CardCollidedToMachine()
{
	GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().cardCollided();
}

}
