/*
 * Drives an on-screen cash-register calculator: digit buttons append to a display text capped at
 * six characters, and all keys and action buttons are found by GameObject name and switched on or
 * off together. setVisible slides the calculator in or out with iTween, and once it is in,
 * ShowEnterThePrice raises one of three prompt panels; each Show call hides the other two. For the
 * tutorial, the item price and customer payment are kept as strings that callers walk one
 * character at a time through getCurrentIndexOfPrice/indexIncrement or getCurrentIndexOfPayment,
 * while blinkBtn flashes the key to press next. Start resets state and disables every button, so
 * the buttons stay off until enableCalculator(true) is called.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CalculatorScript : MonoBehaviour {

    /// <summary>
    /// GameObject whose Text component is the display; it is read and rewritten directly on every
    /// key press.
    /// </summary>
    public GameObject text;
    public bool isNewValue = true;
    GameObject blinkingBtn;
    private ItemBO item;
    public float total;
	public bool isReceiveCashPressed;
	public int receivedCash;
	public bool isDecimalPressed;
	public bool tutorialMode;
	public string tutorialSequence = string.Empty;
	public int paymentIndex;
	/// <summary>
	/// Position in currentItemPrice of the next character the tutorial expects; setCurrentItemPrice
	/// and resetCalculator set it back to 0.
	/// </summary>
	private int currentIndex;
	/// <summary>
	/// Kept as text so that single characters, including '.', can be mapped onto key names.
	/// </summary>
	private string currentItemPrice = "0";
	private string firstItemPriceEntered = string.Empty;
	private string totalPaymentByCustomer = string.Empty;

	void Start () {
        initializeCalculator();
        enableCalculator(false);
    }

    // Update is called once per frame
    void Update () {

   }

   /// <summary>
   /// Each digit key finds out which digit it is by comparing its own GameObject with the objects
   /// named "0" to "9". It appends that digit only while the display holds fewer than six
   /// characters, so a seventh press is dropped.
   /// </summary>
   public void buttonPressed()
    {
        for(int disNum = 0; disNum<=9; disNum++)
        {
            if(this.gameObject == GameObject.Find(""+disNum))
            {
				if(text.GetComponent<Text>().text.Length < 6)
				text.GetComponent<Text>().text = text.GetComponent<Text>().text + disNum;
            }

        }
    }
	/// <summary>
	/// Sets the display to "0", clears the running totals and GameManager's bill, payment and
	/// balance fields, and turns tutorial mode off. The tutorial price strings and indices are left
	/// for resetCalculator.
	/// </summary>
	public void initializeCalculator(){
		text.GetComponent<Text> ().text = "0";
		total = 0f;
		receivedCash = 0;
		isReceiveCashPressed = false;
		isDecimalPressed = false;
		GameManager.Instance.totalBill = 0f;
		GameManager.Instance.totalNotes = 0;
		GameManager.Instance.balance = 0f;
		GameManager.Instance.paymentByCustomer = 0f;
		GameManager.Instance.isItemValueEntered = false;
		tutorialMode = false;
		tutorialSequence = string.Empty;
	}
	/// <summary>
	/// Clears only the tutorial tracking state; the display and totals are untouched.
	/// </summary>
	public void resetCalculator(){
		tutorialSequence = string.Empty;
		isDecimalPressed = false;
		paymentIndex = 0;
		currentIndex = 0;
		currentItemPrice = "0";
		firstItemPriceEntered = string.Empty;
		totalPaymentByCustomer = string.Empty;
	}
	/// <summary>
	/// Keys are looked up by name, so the digit buttons must be named "0" to "9" and the decimal
	/// key "point".
	/// </summary>
	private void enableKeypad(bool e){
		for(int i = 0; i<=9; i++){
			GameObject.Find(""+i).GetComponent<Button>().enabled = e;
		}
		GameObject.Find("point").GetComponent<Button>().enabled = e;
	}

	public void enableCalculator(bool e){
		enableKeypad (e);
		GameObject.Find("add").GetComponent<Button>().enabled=e;
		GameObject.Find("RecieveCash").GetComponent<Button>().enabled=e;
		GameObject.Find("Total").GetComponent<Button>().enabled=e;
		GameObject.Find("Clear").GetComponent<Button>().enabled=e;
	}
	
	
	public void setVisible(bool isVisible){

		// Stops any running prompt slide and snaps all three panels back to local origin before
		// the calculator moves, so a half-finished Show/Hide tween cannot leave a panel partway.
		iTween.Stop(GameObject.Find("EnterPrice"));
		iTween.Stop(GameObject.Find("EnterCorrectPrice"));
		iTween.Stop(GameObject.Find("EnterTotal"));

		GameObject.Find("EnterPrice").transform.localPosition = new Vector2(0,0);
		GameObject.Find("EnterCorrectPrice").transform.localPosition = new Vector2(0,0);
		GameObject.Find("EnterTotal").transform.localPosition = new Vector2(0,0);
		
		Debug.Log("Set cal visible");
		
				// Shown at x 17 and hidden at x -292, each over one second; only the show path
				// chains ShowEnterThePrice through oncomplete.
				if(isVisible)
				{
				iTween.MoveTo (this.gameObject, iTween.Hash("x",17f,"time",1f,"oncomplete","ShowEnterThePrice","easeType",iTween.EaseType.easeInOutBack,"oncompletetarget",this.transform.gameObject));
				}
				else{
					iTween.MoveTo (this.gameObject, iTween.Hash("x",-292f,"time",1f,"easeType",iTween.EaseType.easeInOutBack));

				} 
		
		// When tutorialSequence matches firstItemPriceEntered, the key named after the first
		// character of the price starts blinking; for example, price "12" blinks key "1".
		// currentItemPrice must not be empty here.
		if(isVisible && tutorialMode && tutorialSequence == firstItemPriceEntered){
			print("tutorisl mofr");
			char[] items = currentItemPrice.ToCharArray();
			blinkingBtn = GameObject.Find(""+items[0]);
			StartCoroutine(blinkBtn(blinkingBtn));
		}
	}

	public void ShowEnterThePrice(){
		Debug.Log("Inside show enter the price dialog");
		GameObject.Find("gameplay_item_popin-out2 (1)").GetComponent<AudioSource>().Play();
		HideEnterCorrectPrice();
		HideEnterTotal();
		// Shown panels sit at local y 300 and hidden ones at local y 60.
		iTween.MoveTo (GameObject.Find("EnterPrice"), iTween.Hash("y",300f,"isLocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1f,"oncomplete","","oncompletetarget",this.transform.gameObject));
	}
	public void HideEnterThePrice(){
		GameObject.Find("gameplay_item_popin-out2 (1)").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find("EnterPrice"), iTween.Hash("y",60f,"isLocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1f,"oncomplete","","oncompletetarget",this.transform.gameObject));
	}
	public void ShowEnterCorrectPrice(){
		HideEnterTotal();
		HideEnterThePrice();
		GameObject.Find("gameplay_item_popin-out").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find("EnterCorrectPrice"), iTween.Hash("y",300f,"isLocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1f,"oncomplete","","oncompletetarget",this.transform.gameObject));
	}
	public void HideEnterCorrectPrice(){
		GameObject.Find("gameplay_item_popin-out2 (1)").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find("EnterCorrectPrice"), iTween.Hash("y",60f,"isLocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1f,"oncomplete","","oncompletetarget",this.transform.gameObject));
	}
	
	public void ShowEnterTotal(){
		GameObject.Find("gameplay_item_popin-out2 (2)").GetComponent<AudioSource>().Play();
		HideEnterThePrice();
		HideEnterCorrectPrice();
		iTween.MoveTo (GameObject.Find("EnterTotal"), iTween.Hash("y",300f,"isLocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1f,"oncomplete","","oncompletetarget",this.transform.gameObject));
	}
	public void HideEnterTotal(){
		GameObject.Find("gameplay_item_popin-out2 (2)").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find("EnterTotal"), iTween.Hash("y",60f,"isLocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1f,"oncomplete","","oncompletetarget",this.transform.gameObject));
	}
	
	 /// <summary>
	 /// Loops by restarting itself about every 0.4 s: red after 0.2 s, then white after another 0.2
	 /// s, until StopAllCoroutines ends it. Each pass also places the Pointinghand 20.4 units right
	 /// of and below the button and enables its Image and Animator.
	 /// </summary>
	 IEnumerator blinkBtn(GameObject btn){
		yield return new WaitForSeconds (0.2f);
		btn.GetComponent<Image>().color = new Color(1f, 0.15294118f, 0.15294118f, 1f);
		yield return new WaitForSeconds (0.2f);
		btn.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		print(""+btn.name);
		StartCoroutine(blinkBtn(btn));
		
		GameObject.Find("Pointinghand").transform.position = new Vector2(btn.transform.position.x+20.4f,btn.transform.position.y-20.4f);
		GameObject.Find("Pointinghand").GetComponent<Image>().enabled = true;
		GameObject.Find("Pointinghand").GetComponent<Animator>().enabled = true;
		
	}
	/// <summary>
	/// "." maps to the "point" key; any other character maps to the key of that name.
	/// </summary>
	public void continueTutorial(string nextNumber){
		stopBlinkBtnEffect();
		
		if(nextNumber != "."){
			blinkingBtn = GameObject.Find(nextNumber);
		}else{
			blinkingBtn = GameObject.Find("point");
		}
		StartCoroutine(blinkBtn(blinkingBtn));
	}
	
	/// <summary>
	/// StopAllCoroutines ends every coroutine on this component, which is what halts the
	/// self-restarting blinkBtn chain. blinkingBtn must already be set, and it is reset to white
	/// because the blink may have stopped while it was red.
	/// </summary>
	public void stopBlinkBtnEffect(){
		Debug.Log("Inside stop blink tutorial");
		StopAllCoroutines ();
		blinkingBtn.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
	}
	/// <summary>
	/// Moves the blink to the Clear key so the player clears the wrong entry.
	/// </summary>
	public void wrongPriceEntered(){
		stopBlinkBtnEffect();
		blinkingBtn = GameObject.Find("Clear");
		StartCoroutine(blinkBtn(blinkingBtn));
	}
	
	public void setTutorialMode(bool e){
		tutorialMode = e;
	}
	
	public bool isTutorialMode(){
		return tutorialMode;
	}
	
	/// <summary>
	/// The price is stored in its string form, for example 12 becomes "12", and the walk restarts
	/// at its first character.
	/// </summary>
	public void setCurrentItemPrice(float price){
			currentItemPrice = ""+price;
			currentIndex = 0;
			print("item price" + currentItemPrice);
	}
	public string getCurrentItemPrice(){
		return currentItemPrice;
	}
	
	/// <summary>
	/// Returns the character at currentIndex, or 'L' as an end marker; for "12", index 1 gives '2'
	/// and index 2 gives 'L'.
	/// </summary>
	public char getCurrentIndexOfPrice(){
		print("item price" + currentItemPrice);
		char[] charArry = currentItemPrice.ToCharArray();
		if(currentIndex < charArry.Length){
			print("digit" + charArry[currentIndex]);
		return charArry[currentIndex];
		}return 'L';
	}
	
	public void indexIncrement(){
		currentIndex++;
	}
	
	/// <summary>
	/// True only when currentIndex points at the final character, for example index 1 of "12"; it
	/// is false again once the index goes past the end.
	/// </summary>
	public bool isLastIndexOfPriceArray(){
		char[] temp = currentItemPrice.ToCharArray();
		if(currentIndex == temp.Length -1){
			return true;
		}
		return false;
	}

	public void setFirstItemPriceString(string s){
		firstItemPriceEntered = s;
	}
	public string getFirstItemPriceString(){
		return firstItemPriceEntered;
	}
	
	public void setPaymentByCustomer(float payment){
		totalPaymentByCustomer = ""+payment;
	}
	public string getTotalAmountGivenByCustomer(){
		return totalPaymentByCustomer;
	}
	
		/// <summary>
		/// Same lookup as getCurrentIndexOfPrice, but the caller supplies the index into the string
		/// set by setPaymentByCustomer.
		/// </summary>
		public char getCurrentIndexOfPayment(int indexNum){
		print("payment");
		char[] charArry = totalPaymentByCustomer.ToCharArray();
		if(indexNum < charArry.Length){
			print("digit" + charArry[indexNum]);
			return charArry[indexNum];
		}return 'L';
	}
	

}
