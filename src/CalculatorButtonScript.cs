/*
 * Handles the register calculator's keys, which write to the Text shared through CalculatorScript.
 * A checkout runs add for each item, which adds a correct price to GameManager.totalBill. Receive
 * cash comes next, then the typed payment, then total, which works out the change and enables the
 * drawer. In tutorial mode a key is taken only if it matches the next expected character, and
 * tutorialSequence records accepted keys (price characters, '+', 'r', payment keys, 't') so each
 * step can check the earlier ones. Flags on CalculatorScript carry state between presses.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

public class CalculatorButtonScript : MonoBehaviour 
{
	public int value;
	public GameObject calculator;
	private CalculatorScript calculatorScript;
	public GameObject display;
	public GameObject levelManager;
	private LevelManagerScript levelMgrScript;
    private int tutorialButtonToBeActive;
	
	void Start ()
	{
		calculatorScript = calculator.GetComponent<CalculatorScript>();
		levelMgrScript = levelManager.GetComponent<LevelManagerScript>();
		// The inspector value of display is replaced here with the calculator's own text.
		display = calculatorScript.text;
	}

	void Update ()
	{

	}
	
	public void buttonPressed()
	{
        Debug.Log ("button working");
		// isNewValue is set after every add attempt, so the first digit after add starts a new
		// number.
		if (calculatorScript.isNewValue == true) {
			ClearPressed();
			calculatorScript.isNewValue = false;
		}
		// In tutorial mode this still runs when the key is then refused, which leaves the display
		// empty.
		if (display.GetComponent<Text> ().text == "0") {
			display.GetComponent<Text> ().text = string.Empty;
		}
        if (calculatorScript.isTutorialMode() == true)
        {
            // The character of the current price that must be pressed next.
            string tutorialIndex = calculatorScript.getCurrentIndexOfPrice().ToString();
            // Also refused once the current price has been keyed in full, so extra presses add
            // nothing.
            if (value.ToString() == tutorialIndex && calculatorScript.tutorialSequence.Contains(calculatorScript.getFirstItemPriceString() + calculatorScript.getCurrentItemPrice())==false) 
            {
                print("show value in tutorial check");
                calculatorScript.tutorialSequence += tutorialIndex;
                display.GetComponent<Text>().text += value;
                // At the last character the index is not advanced and no next key is prompted; the
                // check below then prompts add.
                if(calculatorScript.isLastIndexOfPriceArray() == false)
                {
                    calculatorScript.indexIncrement();
                    tutorialIndex = calculatorScript.getCurrentIndexOfPrice().ToString();
                    calculatorScript.continueTutorial(tutorialIndex);

                }
                print("sequence is" + calculatorScript.tutorialSequence + " currrent item price" + calculatorScript.getCurrentItemPrice());
            }
            // This runs after any digit press, refused ones included, so once the price is
            // complete each further key prompts add again.
            if(calculatorScript.tutorialSequence == (calculatorScript.getFirstItemPriceString() +calculatorScript.getCurrentItemPrice()))
            {
                print("show add in tutorial check");
                calculatorScript.continueTutorial("add");
            }

            string paymentTutorialIndex = calculatorScript.getCurrentIndexOfPayment(calculatorScript.paymentIndex).ToString();
            // An exact match with the add-and-receive prefix means no payment key has been taken
            // yet: the first one is appended and the next is prompted.
            if(value.ToString() == paymentTutorialIndex && calculatorScript.tutorialSequence == (calculatorScript.getFirstItemPriceString() +calculatorScript.getCurrentItemPrice()+"+r"))
            {
                calculatorScript.tutorialSequence += paymentTutorialIndex;
                display.GetComponent<Text>().text += value;
                calculatorScript.paymentIndex++;
                calculatorScript.continueTutorial(calculatorScript.getCurrentIndexOfPayment(calculatorScript.paymentIndex).ToString());
                 
            }else if(value.ToString() == paymentTutorialIndex && calculatorScript.paymentIndex > 0)
            {
                // The second payment key is accepted only if the sequence ends with the first one,
                // and then Total is prompted.
                if(calculatorScript.tutorialSequence == (calculatorScript.getFirstItemPriceString() +calculatorScript.getCurrentItemPrice()+"+r"+calculatorScript.getCurrentIndexOfPayment(calculatorScript.paymentIndex-1).ToString()))
                {
                    calculatorScript.tutorialSequence += paymentTutorialIndex;
                    display.GetComponent<Text>().text += value;
                    calculatorScript.continueTutorial("Total");
                }
            }
        }
        else
        {
             display.GetComponent<Text> ().text += value;
        }
	}

	public void decimalPressed()
	{
		// At most one point per number, and none once the display holds 6 characters.
		if (display.GetComponent<Text> ().text.Length < 6 && calculator.GetComponent<CalculatorScript> ().isDecimalPressed == false) 
		{
            string tutorialIndex = calculatorScript.getCurrentIndexOfPrice().ToString();
            if (calculatorScript.isTutorialMode() == true)
            {
                // In tutorial mode a point is taken only when the price's next character is a
                // point.
                if('.'.ToString() == tutorialIndex)
                {
                    display.GetComponent<Text>().text += '.';
                    calculator.GetComponent<CalculatorScript>().isDecimalPressed = true;
                    calculatorScript.indexIncrement();
                    tutorialIndex = calculatorScript.getCurrentIndexOfPrice().ToString();
                    calculatorScript.continueTutorial(tutorialIndex);
                    calculatorScript.tutorialSequence += '.';
                }
            }else
            {
                display.GetComponent<Text> ().text += '.';
                calculator.GetComponent<CalculatorScript> ().isDecimalPressed = true;
            }
		}
	}
	public void ClearPressed ()
	{
		display.GetComponent<Text> ().text = "0";
		calculatorScript.isDecimalPressed = false;
	}
	public void addButtonPressed()
	{
        // Add works once per item, only before the item value is entered and before the customer's
        // payment is received.
        if (GameManager.Instance.isCustomerPmtReceived == false && GameManager.Instance.isItemValueEntered == false) 
		{
			// An empty display (a refused tutorial key) reads as 0, a wrong price.
			float enteredValue;
			float.TryParse (display.GetComponent<Text> ().text, NumberStyles.Float, CultureInfo.InvariantCulture, out enteredValue);
			float correctPrice = levelMgrScript.getCurrentItemPrice ();
			// This is an exact float comparison, so the display must parse to exactly the level
			// manager's price.
			if (enteredValue == correctPrice)
			{
				calculatorScript.HideEnterCorrectPrice();
				calculatorScript.HideEnterThePrice();
                
				GameManager.Instance.isItemValueEntered = true;
				// The running bill is copied, increased by this item, shown and stored back: a
				// bill of 4 plus an item of 2.5 displays 6.5.
				calculator.GetComponent<CalculatorScript>().total = GameManager.Instance.totalBill;
				calculator.GetComponent<CalculatorScript>().total += enteredValue; 
				display.GetComponent<Text> ().text = "" + calculator.GetComponent<CalculatorScript>().total;
				GameManager.Instance.totalBill = calculator.GetComponent<CalculatorScript>().total;
				levelMgrScript.correctPriceEntered();
                if(calculatorScript.isTutorialMode()==true && calculatorScript.tutorialSequence == (calculatorScript.getFirstItemPriceString() +calculatorScript.getCurrentItemPrice()))
                {
                    // The first add stores the sequence, '+' included, as the first item's prefix;
                    // later adds only append '+'.
                    if(calculatorScript.tutorialSequence.Contains("+")==false)
                    {
                        calculatorScript.tutorialSequence +='+';
                        calculatorScript.setFirstItemPriceString(calculatorScript.tutorialSequence);
                    }else
                    {
                        calculatorScript.tutorialSequence +='+';
                    }
                    calculatorScript.stopBlinkBtnEffect();
                }
            }
			else
			{
				Debug.Log("Incorrect Price : Press Clear");
				calculatorScript.ShowEnterCorrectPrice();
			}
			// This is set whether the price was right or not, so the next digit press clears the
			// display.
			calculatorScript.isNewValue = true;
		}
	}
	public void subButtonPressed()
	{
	}
	public void recieveCash ()
	{
        // Receive cash acts only after the customer has paid; it zeroes the received cash and
        // display and puts the calculator into payment entry.
        if (GameManager.Instance.isCustomerPmtReceived == true)
		{
			calculator.GetComponent<CalculatorScript>().isReceiveCashPressed = true;
			calculator.GetComponent<CalculatorScript>().receivedCash = 0;
			display.GetComponent<Text> ().text = "0";
			if ((levelMgrScript.getCurrentLevel ()==1) || GameManager.Instance.isHandAssistanceActivated == true)
            {
				// The hand is placed at a fixed offset from the Total button to point at it.
				GameObject.Find("Pointinghand").transform.position = new Vector2(GameObject.Find("Total").transform.position.x + 20.6f, GameObject.Find("Total").transform.position.y - 20.2f); 
			}
		}
        // This tutorial step does not depend on the payment flag above.
        if (calculatorScript.isTutorialMode()==true)
        {
            // The sequence must end with the '+' from add; "r" marks receive cash and the first
            // payment key is then prompted.
            if(calculatorScript.tutorialSequence == (calculatorScript.getFirstItemPriceString() +calculatorScript.getCurrentItemPrice()+"+"))
            {
                calculatorScript.tutorialSequence += "r";
                calculatorScript.continueTutorial(calculatorScript.getCurrentIndexOfPayment(calculatorScript.paymentIndex).ToString());
            }
        }
	}//end of recieve cash

	public void totalBtn()
    {
        // Total does nothing until receive cash has been pressed.
        if (calculator.GetComponent<CalculatorScript>().isReceiveCashPressed == true)
        {
			GameObject.Find("Pointinghand").GetComponent<Image>().enabled = false;	
			float enteredValue = float.Parse (display.GetComponent<Text> ().text, CultureInfo.InvariantCulture);
			Debug.Log("Recieved Cash ***"+enteredValue);
			Debug.Log("Payment by customer**"+GameManager.Instance.paymentByCustomer);
			// The typed payment must equal the customer's payment exactly; any other amount shows
			// the correct-price prompt.
			if(enteredValue == GameManager.Instance.paymentByCustomer)
			{
                // The tutorial ends with 't' only when the whole recorded sequence matches, and
                // the calculator is then reset.
                if(calculatorScript.isTutorialMode() == true && calculatorScript.tutorialSequence == (calculatorScript.getFirstItemPriceString() +calculatorScript.getCurrentItemPrice()+"+r"+calculatorScript.getTotalAmountGivenByCustomer()))
                {
                    calculatorScript.tutorialSequence += "t";
                    calculatorScript.stopBlinkBtnEffect();
                    calculatorScript.resetCalculator();
                }
				calculatorScript.HideEnterTotal();
				calculatorScript.HideEnterCorrectPrice();
				// Change is rounded up to 0.1: paid 10 on a bill of 3.75 gives 6.25, and
				// Ceil(62.5) = 63, shown as 6.3. It is first rounded to whole cents, so that float
				// error does not turn 40 - 34.3 into 5.8.
				GameManager.Instance.balance = enteredValue - GameManager.Instance.totalBill;
				GameManager.Instance.balance = Mathf.Ceil (Mathf.Round (GameManager.Instance.balance * 100f) / 10f) / 10f;
				display.GetComponent<Text> ().text = GameManager.Instance.balance.ToString ();
				levelMgrScript.correctAmountEntered ();
				// The cash drawer becomes usable only after a correct total.
				GameObject.Find ("drawer").GetComponent<Button> ().enabled = true;
				if ((levelMgrScript.getCurrentLevel () == 1)||GameManager.Instance.isHandAssistanceActivated == true) 
				{
					GameObject.Find ("Pointinghand").transform.position = GameObject.Find ("drawer").transform.position;
					GameObject.Find ("Pointinghand").GetComponent<Image> ().enabled = true;
					GameObject.Find ("Pointinghand").GetComponent<Animator> ().enabled = true;
				}
			}
			else
			{
				calculatorScript.ShowEnterCorrectPrice();
		    }

		}//end of receive cash
	}
    private void tutorialModeActivateButtons()
    {

    }

    /// <summary>
    /// The character is passed on as a string, the same form the other tutorial prompts use.
    /// </summary>
    private void calculatorButtonActive(char buttonTag)
    {
        
        calculatorScript.continueTutorial(buttonTag.ToString());
    }

}
