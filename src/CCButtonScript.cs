/*
 * Keys of a card-machine keypad that share one display Text taken from CCMachineScript in Start.
 * Digit keys append their value, the point key adds at most one decimal point, and clear resets
 * the display and the machine's flags. Enter compares the typed amount with GameManager's total
 * bill.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

public class CCButtonScript : MonoBehaviour {

public int value;
public GameObject CCMachine;
private GameObject display;
// Use this for initialization
void Start ()
{
    display = CCMachine.GetComponent<CCMachineScript>().text;
}

// Update is called once per frame
void Update ()
{

}

//This works as number generator
public void buttonPressed()
{
// A lone "0" is replaced rather than extended, so pressing 5 gives "5", not "05".
if(display.GetComponent<Text>().text == "0")
{
display.GetComponent<Text>().text = string.Empty;
}
display.GetComponent<Text>().text += value;
}

public void enterBtnPressed()
{
    float totalEnteredInCC = float.Parse(display.GetComponent<Text>().text, CultureInfo.InvariantCulture);
    Debug.Log("Total entered***"+(int)totalEnteredInCC);
    Debug.Log("Total bill***"+(int) GameManager.Instance.totalBill);
    // Both sides are cast to int, so fractions are dropped: 12.9 typed against a 12.4 bill counts
    // as correct.
    if((int)totalEnteredInCC == (int)GameManager.Instance.totalBill)
    {
        CCMachine.GetComponent<CCMachineScript>().correctPriceEntered();
    }
    else
    {
        Debug.Log("In else Total entered***"+totalEnteredInCC);
        Debug.Log("In else Total bill***"+ GameManager.Instance.totalBill);
        GameObject.Find("Calculator").SendMessage("ShowEnterCorrectPrice");
    }
}
public void PointPressed()
{
    // The point flag lives on the machine, so every key instance sees it, and a point is refused
    // once the display reaches 6 characters.
    if(display.GetComponent<Text>().text.Length < 6 && CCMachine.GetComponent<CCMachineScript>().isCCDecimalPressed == false)
    {
        display.GetComponent<Text>().text += '.';
        CCMachine.GetComponent<CCMachineScript>().isCCDecimalPressed = true;
    }
}
public void clear()
{
display.GetComponent<Text>().text = "0";
CCMachine.GetComponent<CCMachineScript>().isCCDecimalPressed = false;
CCMachine.GetComponent<CCMachineScript>().isCCEnterBtnPressed =false;
}

}
