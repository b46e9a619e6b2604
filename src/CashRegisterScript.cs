/*
 * Builds the cash-register side of a checkout round. When the payment button is pressed, it either
 * lays out the customer's cash as note objects or brings up a card machine with a swipeable card.
 * Cash is paid in notes of 100, 50, 20 and 10 under this object, and the sum is reported to the
 * level manager. Later, deductBill turns the GameManager balance into clickable change pieces,
 * also parented here, which the player moves to the return column. State travels through
 * GameManager.Instance fields (totalBill, paymentByCustomer, balance, totalNotes) rather than
 * through parameters, so Start must run before a payment for paymentByCustomer to begin at 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;

/// <summary>
/// Class representing functionality of Cash Register
/// </summary>
public class CashRegisterScript : MonoBehaviour
{

    /// <summary>
    /// Working copy of GameManager's bill. cashTransaction reloads it and counts it down as notes
    /// are made, so it ends at zero or below.
    /// </summary>
    private float totalBill;
    /// <summary>
    /// Every note cashTransaction makes is appended here.
    /// </summary>
    public List<GameObject> CurrencyNote;//kept public for applying animation at the time of project completeness
    /// <summary>
    /// Receives the change pieces made by the 10, 1, 5-cent and 1-cent loops of deductBill.
    /// </summary>
    public List<GameObject> ReturnNote;
    /// <summary>
    /// Horizontal layout cursor for notes. cashTransaction starts it at 35, steps it by 20.6 per
    /// note, then resets it to 0.
    /// </summary>
    private float xPosition = 0;
    GameObject paymentBtn;

    SpriteHandler spriteHandler;
    GameObject cashierDrawer;

    bool isFirstTime = true;
    // Use this for initialization
    void Start()
    {
        // Reads GameManager.Instance here, so the GameManager singleton must exist before this
        // component starts.
        totalBill = GameManager.Instance.totalBill;
        xPosition = 0.14f;
        // Clears the running payment total, because cashTransaction only adds to it.
        GameManager.Instance.paymentByCustomer = 0;
        // Found once by name and reused by the payment handlers; GameObject.Find returns null when
        // no object has that name, leaving this reference null.
        paymentBtn = GameObject.Find("paymentBtn");
        spriteHandler = new SpriteHandler();
        spriteHandler.setTexturePath("Gameplay");
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void paymentBtnPressed()
    {
        // Set before the mode check, so it holds for cash and card payments alike.
        GameManager.Instance.isCustomerPmtReceived = true;
        GameObject.Find("Calculator").GetComponent<CalculatorScript>().enableCalculator(true);
        GameObject.Find("Pointinghand").GetComponent<Image>().enabled = false;
        GameObject.Find("Pointinghand").GetComponent<Animator>().enabled = false;
        GameManager.Instance.xPosOfBalancePmt = 0.6f;

        // The current customer's payment mode, taken from the level manager, picks one of the
        // three paths below.
        PaymentMode mode = GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().getCurrentCustomer().paymentMode;
        // Disabled at once so the button cannot start a second transaction while this one runs.
        paymentBtn.GetComponent<Button>().interactable = false;
        paymentBtn.GetComponent<Button>().enabled = false;
        if (mode == PaymentMode.Cash)
        {
            GameObject.Find("Calculator").GetComponent<CalculatorScript>().ShowEnterTotal();
            // The pointing hand is shown again only on level 1 or when hand assistance is on,
            // placed 20.4 units right of and below the RecieveCash button.
            if (GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().getCurrentLevel() == 1 || GameManager.Instance.isHandAssistanceActivated)
            {
                GameObject.Find("Pointinghand").transform.position = new Vector2((GameObject.Find("RecieveCash").transform.position.x + 20.4f), (GameObject.Find("RecieveCash").transform.position.y - 20.4f));
                GameObject.Find("Pointinghand").GetComponent<Image>().enabled = true;
                GameObject.Find("Pointinghand").GetComponent<Animator>().enabled = true;
            }
            Transform[] trans = paymentBtn.GetComponentsInChildren<Transform>();
            paymentBtn.GetComponent<Image>().enabled = false;
            paymentBtn.GetComponent<Button>().enabled = false;
            cashTransaction();
        }
        else if (PlayerPrefsX.GetBool("CCMACHINE_LOCKED"))
        {
            cashTransaction();
        }
        else
        {
            cardTransaction();
        }

    }

    /// <summary>
    /// Gives change by splitting GameManager.Instance.balance greedily into 10, 1, 0.5, 0.2, 0.1,
    /// 0.05 and 0.01 pieces, largest first. Each piece is a clickable object that moves to
    /// Col_Return, and totalNotes ends as the number of pieces made.
    /// </summary>
    public void deductBill()
    {
        Debug.Log("Now return the balance");
        Debug.Log("Balance :" + GameManager.Instance.balance);
        // Flags the return phase and resets the counters before the zero check, so they are reset
        // even when no change is due.
        GameManager.Instance.isReturningBalance = true;
        GameManager.Instance.returnedNotes = 0;
        GameManager.Instance.totalNotes = 0;
        // A zero balance means no change is due: the level manager is told at once, and no pieces
        // or return column appear.
        if (GameManager.Instance.balance == 0)
        {
            Debug.Log("######### Balance Returned %%%%%");
            GameObject.Find("LevelManager").SendMessage("balanceReturned");
            return;
        }
        GameObject.Find("Col_Return").GetComponent<Image>().enabled = true;
        // Each subtraction is rounded to whole cents (balanceLess), so float error cannot leave a
        // leftover just under a coin's value: 5.7 gives five 1s, a 50-cent and a 20-cent piece.
        while (GameManager.Instance.balance >= 10)
        {
            // The balance is written back before the piece is built, so each loop stops once less
            // than its value remains.
            GameManager.Instance.balance = balanceLess(10);
            GameObject _10 = new GameObject("Return");
            GameManager.Instance.totalNotes++;

            // Parented under this object, so the next cashTransaction destroys it along with the
            // notes.
            _10.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            _10.AddComponent<Image>();
            spriteHandler.setTexturePath("Gameplay");
            _10.GetComponent<Image>().sprite = spriteHandler.getSprite("10");
            _10.GetComponent<Image>().SetNativeSize();
            _10.transform.localScale = new Vector3(1f, 1f, 0);
            // Each piece starts on top of its matching column, here Col_10.
            _10.transform.localPosition = GameObject.Find("Col_10").transform.localPosition;
            _10.SetActive(true);
            _10.AddComponent<ButtonEffect>();
            _10.AddComponent<Button>();
            _10.AddComponent<MoveItemScript>();
            // The lambda captures this iteration's own _10, because the variable is declared
            // inside the loop, so each button moves its own piece.
            _10.GetComponent<Button>().onClick.AddListener(() =>
            {
                _10.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_Return"), false);
            });
            ReturnNote.Add(_10);
        }
        // Whole units below 10 are paid only in 1s: there is no 5 or 2 piece in between.
        while (GameManager.Instance.balance >= 1)
        {
            GameManager.Instance.balance = balanceLess(1);
            GameObject _1 = new GameObject("Return");
            GameManager.Instance.totalNotes++;
            _1.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            _1.AddComponent<Image>();
            spriteHandler.setTexturePath("Gameplay");
            _1.GetComponent<Image>().sprite = spriteHandler.getSprite("1");
            _1.GetComponent<Image>().SetNativeSize();
            _1.transform.localScale = new Vector3(1f, 1f, 0);
            _1.transform.localPosition = GameObject.Find("Col_1").transform.localPosition;
            _1.SetActive(true);
            ReturnNote.Add(_1);
            _1.AddComponent<ButtonEffect>();
            _1.AddComponent<Button>();
            _1.AddComponent<MoveItemScript>();
            _1.GetComponent<Button>().onClick.AddListener(() =>
            {
                _1.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_Return"), false);
            });
        }
        // Coins get scale 1.2 and CoinsMovingeffect in place of ButtonEffect; the 50-cent piece
        // also starts 20 units above its column.
        while (GameManager.Instance.balance >= 0.5f)
        {
            GameManager.Instance.balance = balanceLess(0.5f);
            GameObject _50cents = new GameObject("Return");
            GameManager.Instance.totalNotes++;
            _50cents.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            _50cents.AddComponent<Image>();
            spriteHandler.setTexturePath("Gameplay");
            _50cents.GetComponent<Image>().sprite = spriteHandler.getSprite("silver_coin");
            _50cents.GetComponent<Image>().SetNativeSize();
            _50cents.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            _50cents.transform.localPosition = new Vector2(GameObject.Find("Col_50cents").transform.localPosition.x, GameObject.Find("Col_50cents").transform.localPosition.y + 20);
            _50cents.SetActive(true);
            _50cents.AddComponent<CoinsMovingeffect>();
            _50cents.AddComponent<Button>();
            _50cents.AddComponent<MoveItemScript>();
            _50cents.GetComponent<Button>().onClick.AddListener(() =>
            {
                _50cents.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_Return"), false);
            });
        }
        while (GameManager.Instance.balance >= 0.2f)
        {
            GameManager.Instance.balance = balanceLess(0.2f);
            GameObject _20cents = new GameObject("Return");
            GameManager.Instance.totalNotes++;
            _20cents.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            _20cents.AddComponent<Image>();
            spriteHandler.setTexturePath("Gameplay");
            _20cents.GetComponent<Image>().sprite = spriteHandler.getSprite("silver_coin");
            _20cents.GetComponent<Image>().SetNativeSize();
            _20cents.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            _20cents.transform.localPosition = GameObject.Find("Col_20cents").transform.localPosition;
            _20cents.AddComponent<CoinsMovingeffect>();
            _20cents.SetActive(true);
            _20cents.AddComponent<Button>();
            _20cents.AddComponent<MoveItemScript>();
            _20cents.GetComponent<Button>().onClick.AddListener(() =>
            {
                _20cents.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_Return"), false);
            });
        }
        while (GameManager.Instance.balance >= 0.1f)
        {
            GameManager.Instance.balance = balanceLess(0.1f);
            GameObject _10cents = new GameObject("Return");
            GameManager.Instance.totalNotes++;
            _10cents.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            _10cents.AddComponent<Image>();
            spriteHandler.setTexturePath("Gameplay");
            // The 10, 5 and 1 cent pieces share the golden_coin sprite, as the 50 and 20 cent
            // pieces share silver_coin; only their start columns tell them apart.
            _10cents.GetComponent<Image>().sprite = spriteHandler.getSprite("golden_coin");
            _10cents.GetComponent<Image>().SetNativeSize();
            _10cents.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            _10cents.transform.localPosition = GameObject.Find("Col_10cents").transform.localPosition;
            _10cents.AddComponent<CoinsMovingeffect>();
            _10cents.SetActive(true);
            _10cents.AddComponent<Button>();
            _10cents.AddComponent<MoveItemScript>();
            _10cents.GetComponent<Button>().onClick.AddListener(() =>
            {
                _10cents.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_Return"), false);
            });
        }
        while (GameManager.Instance.balance >= 0.05f)
        {
            GameManager.Instance.balance = balanceLess(0.05f);
            GameObject _5cents = new GameObject("Return");
            GameManager.Instance.totalNotes++;
            _5cents.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            _5cents.AddComponent<Image>();
            spriteHandler.setTexturePath("Gameplay");
            _5cents.GetComponent<Image>().sprite = spriteHandler.getSprite("golden_coin");
            _5cents.GetComponent<Image>().SetNativeSize();
            _5cents.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            _5cents.transform.localPosition = GameObject.Find("Col_5cents").transform.localPosition;
            _5cents.SetActive(true);
            _5cents.AddComponent<CoinsMovingeffect>();
            ReturnNote.Add(_5cents);
            _5cents.AddComponent<Button>();
            _5cents.AddComponent<MoveItemScript>();
            _5cents.GetComponent<Button>().onClick.AddListener(() =>
            {
                _5cents.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_Return"), false);
            });
        }
        // This is the last loop. Since balanceLess keeps the balance in whole cents, it takes what
        // remains one cent at a time.
        while (GameManager.Instance.balance >= 0.01f)
        {
            GameManager.Instance.balance = balanceLess(0.01f);
            GameObject _1cents = new GameObject("Return");
            GameManager.Instance.totalNotes++;
            _1cents.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            _1cents.AddComponent<Image>();
            spriteHandler.setTexturePath("Gameplay");
            _1cents.GetComponent<Image>().sprite = spriteHandler.getSprite("golden_coin");
            _1cents.GetComponent<Image>().SetNativeSize();
            _1cents.transform.localScale = new Vector3(1.2f, 1.2f, 0);
            _1cents.transform.localPosition = GameObject.Find("Col_1cents").transform.localPosition;
            _1cents.SetActive(true);
            ReturnNote.Add(_1cents);
            _1cents.AddComponent<CoinsMovingeffect>();
            _1cents.AddComponent<Button>();
            _1cents.AddComponent<MoveItemScript>();
            _1cents.GetComponent<Button>().onClick.AddListener(() =>
            {
                _1cents.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_Return"), false);
            });
        }
    }

    /// <summary>
    /// The balance less one piece of change, rounded to whole cents.
    /// </summary>
    private float balanceLess(float piece)
    {
        // Example: a balance of 0.3 less 0.2 becomes round(10.0) / 100 = 0.1, whereas plain float
        // subtraction can land just off 0.1.
        return Mathf.Round((GameManager.Instance.balance - piece) * 100f) / 100f;
    }

    /// <summary>
    /// Pays the bill in notes only: 100s, 50s, 20s and 10s greedily, then one more 10 for any
    /// remainder, so the customer hands over at least the bill. Example: a bill of 37.5 gives a 20
    /// (17.5 left), a 10 (7.5 left), then the rounding-up 10, so paymentByCustomer grows by 40.
    /// </summary>
    private void cashTransaction()
    {
        int Count = gameObject.transform.childCount;
        // Removes every child, old notes and change pieces alike. Unity's Destroy takes effect at
        // frame end, so the old children still exist while the new notes are added.
        for (var i = Count - 1; i >= 0; i--)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
        // Notes are laid out left to right from x 35 along y -25.
        xPosition = 35;
        float yPosition = -25;
        totalBill = GameManager.Instance.totalBill;
        Debug.Log(">>>>>>> TOTAL BILL " + totalBill);
        while (totalBill >= 100)
        {
            GameManager.Instance.totalNotes++;
            Debug.Log("TB:" + totalBill);
            totalBill = totalBill - 100;
            // Adds to whatever paymentByCustomer already holds; Start sets it to 0.
            GameManager.Instance.paymentByCustomer = GameManager.Instance.paymentByCustomer + 100;
            GameObject _100 = new GameObject("100");

            _100.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            Image n_100 = _100.AddComponent<Image>();
            n_100.sprite = spriteHandler.getSprite("100");
            n_100.transform.localScale = new Vector3(0.5f, 0.5f, 0);//scaling the notes to their actual size
            n_100.transform.localPosition = new Vector3(xPosition, yPosition, 0);//positioning the notes
            xPosition += 20.6f;//incrementing the position of notes by 20.6 for the next one
            n_100.SetNativeSize();
            CurrencyNote.Add(_100);
            _100.AddComponent<Button>();
            _100.AddComponent<MoveItemScript>();
            _100.GetComponent<Button>().onClick.AddListener(() =>
            {
                _100.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_10"), true);
            });
            // Created disabled, so the click that moves this note to Col_10 does nothing until the
            // button is enabled.
            _100.GetComponent<Button>().enabled = false;
        }
        while (totalBill >= 50)
        {
            GameManager.Instance.totalNotes++;
            Debug.Log("TB:" + totalBill);
            totalBill = totalBill - 50;
            GameManager.Instance.paymentByCustomer = GameManager.Instance.paymentByCustomer + 50;
            GameObject _50 = new GameObject("50");

            _50.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            Image n_50 = _50.AddComponent<Image>();
            n_50.sprite = spriteHandler.getSprite("50");
            n_50.transform.localScale = new Vector3(0.5f, 0.5f, 0);//scaling the notes to their actual size
            n_50.transform.localPosition = new Vector3(xPosition, yPosition, 0);//positioning the notes
            xPosition += 20.6f;//incrementing the position of notes by 20.6 for the next one
            n_50.SetNativeSize();
            CurrencyNote.Add(_50);
            _50.AddComponent<Button>();
            _50.AddComponent<MoveItemScript>();
            _50.GetComponent<Button>().onClick.AddListener(() =>
            {
                _50.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_10"), true);
            });
            _50.GetComponent<Button>().enabled = false;
        }
        while (totalBill >= 20)
        {
            Debug.Log("TB:" + totalBill);
            GameManager.Instance.totalNotes++;
            totalBill = totalBill - 20;
            GameObject _20 = new GameObject("20");
            GameManager.Instance.paymentByCustomer = GameManager.Instance.paymentByCustomer + 20;
            _20.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            Image n_20 = _20.AddComponent<Image>();
            n_20.sprite = spriteHandler.getSprite("20");
            n_20.transform.localScale = new Vector3(0.5f, 0.5f, 0);//scaling the notes to their actual size
            n_20.transform.localPosition = new Vector3(xPosition, yPosition, 0);//positioning the notes
            xPosition += 20.6f;//incrementing the position of notes by 20.6 for the next one
            n_20.SetNativeSize();
            CurrencyNote.Add(_20);
            _20.AddComponent<Button>();
            _20.AddComponent<MoveItemScript>();
            _20.GetComponent<Button>().onClick.AddListener(() =>
            {
                _20.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_10"), true);
            });
            _20.GetComponent<Button>().enabled = false;
        }
        while (totalBill >= 10)
        {
            Debug.Log("TB:" + totalBill);
            GameManager.Instance.totalNotes++;
            totalBill = totalBill - 10;
            GameObject _10 = new GameObject("10");
            GameManager.Instance.paymentByCustomer = GameManager.Instance.paymentByCustomer + 10;
            _10.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            Image n_10 = _10.AddComponent<Image>();
            n_10.sprite = spriteHandler.getSprite("10");
            n_10.transform.localScale = new Vector3(0.5f, 0.5f, 0);//scaling the notes to their actual size
            n_10.transform.localPosition = new Vector3(xPosition, yPosition, 0);//positioning the notes
            xPosition += 20.6f;//incrementing the position of notes by 20.6 for the next one
            n_10.SetNativeSize();
            CurrencyNote.Add(_10);
            _10.AddComponent<Button>();
            _10.AddComponent<MoveItemScript>();
            _10.GetComponent<Button>().onClick.AddListener(() =>
            {
                _10.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_10"), true);
            });
            _10.GetComponent<Button>().enabled = false;
        }
        // Any amount left under 10 is rounded up with one extra 10 note, leaving totalBill zero or
        // negative.
        while (totalBill > 0)
        {
            Debug.Log("TB:" + totalBill);
            GameManager.Instance.totalNotes++;
            totalBill = totalBill - 10;
            GameObject _10 = new GameObject("10");
            GameManager.Instance.paymentByCustomer = GameManager.Instance.paymentByCustomer + 10;
            _10.transform.parent = gameObject.transform; //keeping the notes as children of coin 
            Image n_10 = _10.AddComponent<Image>();
            n_10.sprite = spriteHandler.getSprite("10");
            n_10.transform.localScale = new Vector3(0.5f, 0.5f, 0);//scaling the notes to their actual size
            n_10.transform.localPosition = new Vector3(xPosition, yPosition, 0);//positioning the notes
            xPosition += 20.6f;//incrementing the position of notes by 20.6 for the next one
            n_10.SetNativeSize();
            CurrencyNote.Add(_10);
            _10.AddComponent<Button>();
            _10.AddComponent<MoveItemScript>();
            _10.GetComponent<Button>().onClick.AddListener(() =>
            {
                _10.GetComponent<MoveItemScript>().moveItem(GameObject.Find("Col_10"), true);
            });
            _10.GetComponent<Button>().enabled = false;
        }
        // RecieveCash is enabled only after all notes exist.
        GameObject.Find("RecieveCash").GetComponent<Button>().enabled = true;
        xPosition = 0;
        // Hands the summed note values to the level manager.
        GameObject.Find("LevelManager").GetComponent<LevelManagerScript>().setPaymentGivenByCustomer(GameManager.Instance.paymentByCustomer);
    }


    /// <summary>
    /// Card path: hides the payment button's image and slides CCMachineObj to local y 65 over 0.5 s
    /// with an overshooting ease. It then puts a card sprite at the button's origin; clicking the
    /// card passes CardSlot to moveCard.
    /// </summary>
    private void cardTransaction()
    {
        Image img = paymentBtn.GetComponent<Image>();
        img.enabled = false;
        iTween.MoveTo(GameObject.Find("CCMachineObj"), iTween.Hash("y", 65f, "time", 0.5f, "isLocal", true, "easeType", iTween.EaseType.easeInOutBack));
        GameObject swipeAbleCard = new GameObject();
        swipeAbleCard.AddComponent<Image>().sprite = spriteHandler.getSprite("CARD-B");
        // As a child of paymentBtn, the card takes the button's position even though the button's
        // image is hidden.
        swipeAbleCard.transform.parent = paymentBtn.transform;
        swipeAbleCard.transform.localPosition = new Vector2(0, 0);
        swipeAbleCard.AddComponent<MoveItemScript>();
        swipeAbleCard.AddComponent<Button>().onClick.AddListener(() =>
        {
            swipeAbleCard.GetComponent<MoveItemScript>().moveCard(GameObject.Find("CardSlot"));
        });

    }

    public void enableCashierDrawer(bool e)
    {
    }

}
