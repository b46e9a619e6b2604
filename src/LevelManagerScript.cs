/*
 * Runs one level of a shop cashier game. It builds a fixed catalogue of 56 priced items, 14 racks
 * that hold references to those items, and 20 level definitions. It then creates random orders for
 * the selected level's customers and walks each customer through arrival, taking items from the
 * racks to the table, pricing, bagging, payment and departure. Start calls the setup steps in a
 * fixed order; after that the flow moves on through button handlers and iTween oncomplete
 * callbacks named by string. The fields currentCustomer and currentItem mark the shared position
 * in that flow. Coins, power-up counts, rack locks and the current level are read from and saved
 * to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
/// <summary>
/// The public methods form the outside surface of this class. Getters report the current item,
/// customer and level. Event methods such as correctPriceEntered, moneyPlaced, cardCollided,
/// balanceReturned and timerFinished move the per-customer flow forward.
/// </summary>
public class LevelManagerScript : MonoBehaviour
{
		/**
		 * Internal game state.
		 */
		private int currentLevel;
		/// <summary>
		/// Zero-based index into customers of the customer being served. recieptGiven advances it,
		/// and every per-customer lookup in this class reads it.
		/// </summary>
		private int currentCustomer;
		/// <summary>
		/// Zero-based index into the current customer's order items. itemPacked increments it, and
		/// recieptGiven resets it to 0 before the next customer walks in.
		/// </summary>
		private int currentItem;

		/// <summary>
		/// Level definitions indexed by level number minus one, so level 1 is levels[0]. Every
		/// lookup uses currentLevel - 1, which requires currentLevel to be between 1 and
		/// TOTAL_LEVELS.
		/// </summary>
		private LevelBO[] levels;
		/// <summary>
		/// Built by generateCustomers with one entry per customer of the level, each holding a
		/// fully filled order before anyone walks in.
		/// </summary>
		private CustomerBO[] customers;
		/// <summary>
		/// Fixed rack slots 0 to 13. Levels store references to these same RackBO objects, not
		/// copies.
		/// </summary>
		private RackBO[] racks;
		/// <summary>
		/// The full item catalogue. Racks and customer orders point at these ItemBO objects, so a
		/// change to one entry is seen everywhere it is used.
		/// </summary>
		private ItemBO[] items;
		/// <summary>
		/// Set to 0 in Start. Update destroys myPointinghand only when this equals 1.
		/// </summary>
		private int handCounter;
		/// <summary>
		/// 56 is 14 blocks of four items; initializeGameLogic fills exactly this many entries, in
		/// order.
		/// </summary>
		private const int TOTAL_ITEMS = 56;
		private const int TOTAL_RACKS = 14;
		/// <summary>
		/// Racks 0 to 7 take half of this (4 items each). Racks 8 to 13 take all 8: four shared
		/// with a base rack plus four of their own.
		/// </summary>
		private const int ITEMS_PER_RACK = 8;
		/// <summary>
		/// Matches the number of levels entries, the dailyObjectives texts and the last level
		/// checked by isLastLevel.
		/// </summary>
		private const int TOTAL_LEVELS = 20;
		private bool customerArrivedNextItemCreated = false;
		/// <summary>
		/// Per scene load, showPatienceBar shows the auto-serve dialog once on level 4. Once this
		/// is set, the power-up offers are skipped for the rest of that level.
		/// </summary>
		private bool autoServDialogShown = false;
		private bool newItemUnlockDialogShown = false;
		/// <summary>
		/// Set once a scanner or card-machine unlock dialog has been shown, so at most one such
		/// offer appears per level load.
		/// </summary>
		private bool isPowerUpDialogShown = false;
		
		/**
		 * Game objects.
		 */
		private List<GameObject> objCustomer;
		/// <summary>
		/// The GameObject for the item being handled now. showNextItem creates a new one for each
		/// item, and Update, orderItemPressed, the pointing hand and the pack animation all act on
		/// whatever object this holds.
		/// </summary>
		private GameObject orderItem;
		private GameObject scanner;
		/// <summary>
		/// Taken from the Calculator object in initializeUI. It is enabled only while an item is on
		/// the table, and disabled again once the item is packed.
		/// </summary>
		private CalculatorScript calculator;
		private GameObject ccMachine;
		private GameObject ccMachineImg;
		private GameObject paymentBtn;
		private GameObject moreCoinsBtn;
		private GameObject pauseBtn;
		private GameObject moreAutoServBtn;
		private GameObject moreRelaxBtn;
		/// <summary>
		/// The 'drawer' child of cashierMachine. correctAmountEntered turns its Button on, and it
		/// is turned off again when the drawer opens or the next customer is prepared.
		/// </summary>
		private GameObject cashierDrawer;
		private GameObject handAssistanceBtn;
		public GameObject toolParticals;
		/// <summary>
		/// Set when an item lands on the table in Update, and cleared whenever the next item or
		/// customer is set up.
		/// </summary>
		private bool isOrderItemOnTable=false;
		private GameObject userDemand;
		/// <summary>
		/// Shows the coin total; coinsCounter writes the running count-up into it.
		/// </summary>
		public GameObject coinsCountText;
		public GameObject autoServText;
		public GameObject dayNumImg;
		private GameObject relaxCountText;
		/// <summary>
		/// The cash till receipt. balanceReturned animates it, and its sprite is blanked before the
		/// next customer.
		/// </summary>
		private GameObject cashierBillSlip;

		/// <summary>
		/// Coins awarded by recieptGiven during this level, without the bonus.
		/// getPreviouslyEarnedCoins subtracts it from the running total.
		/// </summary>
		private int coinsEarnedInLevel=0;
		/// <summary>
		/// Bonus coins collected per served customer (10 or 5). They are added only to the value
		/// showSuccessDialog saves, never to GameManager.coinsEarned.
		/// </summary>
		private int bonus=0;

		/// <summary>
		/// State of the current item. It is onRack after showNextItem, onTable after the first
		/// press, readyToPack after a scan or a correct price, and Packed after the second press.
		/// </summary>
		private OrderItemStatus orderItemStatus;
		private SpriteHandler spriteHandler;
		/// <summary>
		/// Set only by generateCustomers on level 1 and cleared by showSuccessDialog. While set,
		/// order items alternate between racks, and the calculator is told each item's price.
		/// </summary>
		private bool isTutorial = false;
		private GameObject assistanceBG;
		
		/// <summary>
		/// One message per level, read through getCurrentLevelObjective with index currentLevel -
		/// 1.
		/// </summary>
		private string[] dailyObjectives;
		
		private bool isLevelCompleted = false;
		
		/// <summary>
		/// Set to 0 in Start.
		/// </summary>
		private int moveToolCounter;

		public GameObject Cake1;
	    public GameObject Cake2;
		public GameObject Cake3;
		public GameObject Cake4;


	    /// <summary>
	    /// Assigned in the Inspector. initializeUI reads its 'drawer' child, so it must be set
	    /// before Start runs.
	    /// </summary>
	    [SerializeField]
	    private GameObject cashierMachine;
	
	/// <summary>
	/// Progress of the coin count-up. It is non-zero while coinsCounter is animating, and
	/// showSuccessDialog waits for it to return to 0.
	/// </summary>
	private int localCoinCounter = 0;
		
		// Use this for initialization
		void  Start ()
		{
				isOrderItemOnTable = false;			
				handCounter = 0;			
				moveToolCounter = 0;
				// Hides any ad banner left over from earlier scenes during play.
				ConsoliAds.Instance.HideBanner();
				// The order matters. initializeGameLogic sets currentLevel and builds levels,
				// which initializeUI and generateCustomers both read, and moveCustomer needs
				// customers[0] to exist.
				initializeGameLogic ();
				// initializeUI may load the car scene and return early. Start still runs the
				// remaining steps, because that return only leaves initializeUI.
				initializeUI ();
				generateCustomers ();
				openDoor ();
				// Brings in customer 0. The arrival callback, showPatienceBar, starts the first
				// order.
				moveCustomer ();
		}
		
		//Create Racks and their items
	    void createItemsForRack(int rackNum, int items) {
			// Allocates the rack's item slots and fills them with placeholder ItemBO objects. The
			// callers overwrite every slot right away with entries from items, so each rack ends
			// up holding the shared catalogue objects.
			racks [rackNum].items = new ItemBO[items];
			for (int i=0; i<items; i++) {
				racks [rackNum].items [i] = new ItemBO ();
			}
		}
		
		/*
		 * Initializes all items available in the levels and also their related racks.
		 */
		void initializeGameLogic ()
		{				
				// selectedLevel is 1-based; level 1 maps to levels[0] everywhere below.
				currentLevel = GameManager.Instance.selectedLevel;
				Debug.Log("***** CURRENT LEVEL IS ***** " + currentLevel);	
				// Each level starts with one life. initializeUI draws lives + 1 hearts from this
				// value, and timerFinished takes it.
				GameManager.Instance.lives = 1;
				coinsEarnedInLevel = 0;
				bonus=0;
				// timeScale carries over between scenes and pausing sets it to 0, so it is
				// restored here before play starts.
				Time.timeScale = 1;
				items = new ItemBO[TOTAL_ITEMS];
				
				//Casual Dress Items
				for (int i=0; i<TOTAL_ITEMS; i++) {
						// Placeholders that the blocks below fill one index at a time.
						items [i] = new ItemBO ();
				}
			
			// itemNum walks the catalogue in blocks of four, and the rack code below relies on
			// where each block starts: Female_Casual is 0-3, Male_Casual 4-7, and so on up to
			// Male_Walk at 52-55.
			int itemNum = 0;		
			// Each field has its own use. itemName drives the lock checks in isRackUnlocked,
			// itemImage names the sprite loaded by showNextItem, and parentRackForImg names the
			// '<value>_Rack_Pos' object where the item appears.
			items [itemNum].itemName = "Female_Casual_1";			
			items [itemNum].itemPrice = 14;			
			items [itemNum].itemImage = "Female_Casual_1";			
			items [itemNum].parentRackForImg = "Female_Casual";
			itemNum++;			
										
			
			items [itemNum].itemName = "Female_Casual_2";			
			// Prices are floats with at most one decimal. showNextItem prints them with
			// float.ToString, so 16.3f shows as 16.3.
			items [itemNum].itemPrice = 16.3f;			
			items [itemNum].itemImage = "Female_Casual_2";		
			items [itemNum].parentRackForImg = "Female_Casual";
			itemNum++;			

			items [itemNum].itemName = "Female_Casual_3";			
			items [itemNum].itemPrice = 17;			
			items [itemNum].itemImage = "Female_Casual_3";
			items [itemNum].parentRackForImg = "Female_Casual";
			itemNum++;			

			items [itemNum].itemName = "Female_Casual_4";			
			items [itemNum].itemPrice = 15;			
			items [itemNum].itemImage = "Female_Casual_4";	
			items [itemNum].parentRackForImg = "Female_Casual";
			itemNum++;

			items [itemNum].itemName = "Male_Casual_1";			
			items [itemNum].itemPrice = 15.5f;			
			items [itemNum].itemImage = "Male_Casual_1";		
			items [itemNum].parentRackForImg = "Male_Casual";
			itemNum++;			
										
			
			items [itemNum].itemName = "Male_Casual_2";			
			items [itemNum].itemPrice = 13.5f;			
			items [itemNum].itemImage = "Male_Casual_2";		
			items [itemNum].parentRackForImg = "Male_Casual";
			itemNum++;			

			items [itemNum].itemName = "Male_Casual_3";			
			items [itemNum].itemPrice = 18;			
			items [itemNum].itemImage = "Male_Casual_3";
			items [itemNum].parentRackForImg = "Male_Casual";
			itemNum++;			

			items [itemNum].itemName = "Male_Casual_4";			
			items [itemNum].itemPrice = 17.5f;			
			items [itemNum].itemImage = "Male_Casual_4";
			items [itemNum].parentRackForImg = "Male_Casual";
			itemNum++;
			
			
			//Formal Dress Items
			items [itemNum].itemName = "Female_Formal_1";			
			// The formal block takes indexes 8 to 15: female 8-11, then male 12-15.
			items [itemNum].itemPrice = 50;			
			items [itemNum].itemImage = "Female_Formal_1";			
			items [itemNum].parentRackForImg = "Female_Formal";
			itemNum++;			
										
			
			items [itemNum].itemName = "Female_Formal_2";			
			items [itemNum].itemPrice = 55.6f;			
			items [itemNum].itemImage = "Female_Formal_2";			
			items [itemNum].parentRackForImg = "Female_Formal";
			itemNum++;			

			items [itemNum].itemName = "Female_Formal_3";			
			items [itemNum].itemPrice = 63.4f;			
			items [itemNum].itemImage = "Female_Formal_3";
			items [itemNum].parentRackForImg = "Female_Formal";
			itemNum++;			

			items [itemNum].itemName = "Female_Formal_4";			
			items [itemNum].itemPrice = 69.9f;			
			items [itemNum].itemImage = "Female_Formal_4";	
			items [itemNum].parentRackForImg = "Female_Formal";
			itemNum++;

			
			items [itemNum].itemName = "Male_Formal_1";			
			items [itemNum].itemPrice = 48.5f;			
			items [itemNum].itemImage = "Male_Formal_1";			
			items [itemNum].parentRackForImg = "Male_Formal";
			itemNum++;			
										
			
			items [itemNum].itemName = "Male_Formal_2";			
			items [itemNum].itemPrice = 55.5f;			
			items [itemNum].itemImage = "Male_Formal_2";			
			items [itemNum].parentRackForImg = "Male_Formal";
			itemNum++;			

			items [itemNum].itemName = "Male_Formal_3";			
			items [itemNum].itemPrice = 67.5f;			
			items [itemNum].itemImage = "Male_Formal_3";
			items [itemNum].parentRackForImg = "Male_Formal";
			itemNum++;			

			items [itemNum].itemName = "Male_Formal_4";			
			items [itemNum].itemPrice = 75.4f;			
			items [itemNum].itemImage = "Male_Formal_4";	
			items [itemNum].parentRackForImg = "Male_Formal";
			itemNum++;
			
			// FemaleShoe Items
			items [itemNum].itemName = "Female_Shoes_1";			
			// Shoes take indexes 16 to 23: female 16-19, then male 20-23.
			items [itemNum].itemPrice = 30;			
			items [itemNum].itemImage = "Female_Shoes_1";			
			items [itemNum].parentRackForImg = "Female_Shoes";
			itemNum++;			
										
			
			items [itemNum].itemName = "Female_Shoes_2";			
			items [itemNum].itemPrice = 34.5f;			
			items [itemNum].itemImage = "Female_Shoes_2";			
			items [itemNum].parentRackForImg = "Female_Shoes";
			itemNum++;			

			items [itemNum].itemName = "Female_Shoes_3";			
			items [itemNum].itemPrice = 38.7f;			
			items [itemNum].itemImage = "Female_Shoes_3";
			items [itemNum].parentRackForImg = "Female_Shoes";
			itemNum++;			

			items [itemNum].itemName = "Female_Shoes_4";			
			items [itemNum].itemPrice = 39;			
			items [itemNum].itemImage = "Female_Shoes_4";	
			items [itemNum].parentRackForImg = "Female_Shoes";
			itemNum++;
			
			
			//MaleShoes Items
			items [itemNum].itemName = "Male_Shoes_1";			
			items [itemNum].itemPrice = 35;			
			items [itemNum].itemImage = "Male_Shoes_1";			
			items [itemNum].parentRackForImg = "Male_Shoes";
			itemNum++;			
										
			
			items [itemNum].itemName = "Male_Shoes_2";			
			items [itemNum].itemPrice = 33.7f;			
			items [itemNum].itemImage = "Male_Shoes_2";			
			items [itemNum].parentRackForImg = "Male_Shoes";
			itemNum++;			

			items [itemNum].itemName = "Male_Shoes_3";			
			items [itemNum].itemPrice = 36.5f;			
			items [itemNum].itemImage = "Male_Shoes_3";
			items [itemNum].parentRackForImg = "Male_Shoes";
			itemNum++;			

			items [itemNum].itemName = "Male_Shoes_4";			
			items [itemNum].itemPrice = 39;			
			items [itemNum].itemImage = "Male_Shoes_4";	
			items [itemNum].parentRackForImg = "Male_Shoes";
			itemNum++;


			//FemaleWedding Items
			items [itemNum].itemName = "Female_Wedding_1";			
			// Wedding items take indexes 24 to 31 and sit only on racks 6 and 7, which only level
			// 20 lists.
			items [itemNum].itemPrice = 99;			
			items [itemNum].itemImage = "Female_Wedding_1";			
			items [itemNum].parentRackForImg = "Female_Wedding";
			itemNum++;			
										
			
			items [itemNum].itemName = "Female_Wedding_2";			
			items [itemNum].itemPrice = 149.5f;			
			items [itemNum].itemImage = "Female_Wedding_2";			
			items [itemNum].parentRackForImg = "Female_Wedding";
			itemNum++;			

			items [itemNum].itemName = "Female_Wedding_3";			
			items [itemNum].itemPrice = 199.9f;			
			items [itemNum].itemImage = "Female_Wedding_3";
			items [itemNum].parentRackForImg = "Female_Wedding";
			itemNum++;			

			items [itemNum].itemName = "Female_Wedding_4";			
			items [itemNum].itemPrice = 299;			
			items [itemNum].itemImage = "Female_Wedding_4";	
			items [itemNum].parentRackForImg = "Female_Wedding";
			itemNum++;
			
			
			//MaleWedding Items
			items [itemNum].itemName = "Male_Wedding_1";			
			items [itemNum].itemPrice = 129.5f;			
			items [itemNum].itemImage = "Male_Wedding_1";			
			items [itemNum].parentRackForImg = "Male_Wedding";
			itemNum++;			
										
			
			items [itemNum].itemName = "Male_Wedding_2";			
			items [itemNum].itemPrice = 199;			
			items [itemNum].itemImage = "Male_Wedding_2";			
			items [itemNum].parentRackForImg = "Male_Wedding";
			itemNum++;			

			items [itemNum].itemName = "Male_Wedding_3";			
			items [itemNum].itemPrice = 225.5f;			
			items [itemNum].itemImage = "Male_Wedding_3";
			items [itemNum].parentRackForImg = "Male_Wedding";
			itemNum++;			

			items [itemNum].itemName = "Male_Wedding_4";			
			items [itemNum].itemPrice = 299;			
			items [itemNum].itemImage = "Male_Wedding_4";	
			items [itemNum].parentRackForImg = "Male_Wedding";
			itemNum++;
			
			//FemaleStyle Items
			items [itemNum].itemName = "Female_Style_1";			
			// Style items (32 to 39) set parentRackForImg to the casual racks. They therefore
			// appear at the Female_Casual or Male_Casual rack position, because the style racks
			// reuse those scene objects.
			items [itemNum].itemPrice = 7.6f;			
			items [itemNum].itemImage = "Female_Style_1";			
			items [itemNum].parentRackForImg = "Female_Casual";
			itemNum++;			
							
			
			items [itemNum].itemName = "Female_Style_2";			
			items [itemNum].itemPrice = 9.7f;			
			items [itemNum].itemImage = "Female_Style_2";			
			items [itemNum].parentRackForImg = "Female_Casual";
			itemNum++;			

			items [itemNum].itemName = "Female_Style_3";			
			items [itemNum].itemPrice = 9.7f;			
			items [itemNum].itemImage = "Female_Style_3";
			items [itemNum].parentRackForImg = "Female_Casual";
			itemNum++;			

			items [itemNum].itemName = "Female_Style_4";			
			items [itemNum].itemPrice = 9.7f;			
			items [itemNum].itemImage = "Female_Style_4";	
			items [itemNum].parentRackForImg = "Female_Casual";
			itemNum++;
			
			
			//MaleStyle Items
			items [itemNum].itemName = "Male_Style_1";			
			items [itemNum].itemPrice = 7.2f;			
			items [itemNum].itemImage = "Male_Style_1";			
			items [itemNum].parentRackForImg = "Male_Casual";
			itemNum++;			
										
			
			items [itemNum].itemName = "Male_Style_2";			
			items [itemNum].itemPrice = 11.3f;			
			items [itemNum].itemImage = "Male_Style_2";			
			items [itemNum].parentRackForImg = "Male_Casual";
			itemNum++;			

			items [itemNum].itemName = "Male_Style_3";			
			items [itemNum].itemPrice = 11.3f;			
			items [itemNum].itemImage = "Male_Style_3";
			items [itemNum].parentRackForImg = "Male_Casual";
			itemNum++;			

			items [itemNum].itemName = "Male_Style_4";			
			items [itemNum].itemPrice = 11.3f;			
			items [itemNum].itemImage = "Male_Style_4";	
			items [itemNum].parentRackForImg = "Male_Casual";
			itemNum++;

			//FemaleWork Items
			items [itemNum].itemName = "Female_Work_1";			
			// Work items (40 to 47) likewise appear at the formal rack positions.
			items [itemNum].itemPrice = 2.4f;			
			items [itemNum].itemImage = "Female_Work_1";			
			items [itemNum].parentRackForImg = "Female_Formal";
			itemNum++;			
										
			
			items [itemNum].itemName = "Female_Work_2";			
			items [itemNum].itemPrice = 3.7f;			
			items [itemNum].itemImage = "Female_Work_2";			
			items [itemNum].parentRackForImg = "Female_Formal";
			itemNum++;			

			items [itemNum].itemName = "Female_Work_3";			
			items [itemNum].itemPrice = 3.7f;			
			items [itemNum].itemImage = "Female_Work_3";
			items [itemNum].parentRackForImg = "Female_Formal";
			itemNum++;			

			items [itemNum].itemName = "Female_Work_4";			
			items [itemNum].itemPrice = 3.7f;			
			items [itemNum].itemImage = "Female_Work_4";	
			items [itemNum].parentRackForImg = "Female_Formal";
			itemNum++;
			
			
			//MaleWork Items
			items [itemNum].itemName = "Male_Work_1";			
			items [itemNum].itemPrice = 1.4f;			
			items [itemNum].itemImage = "Male_Work_1";			
			items [itemNum].parentRackForImg = "Male_Formal";
			itemNum++;			
										
			
			items [itemNum].itemName = "Male_Work_2";			
			items [itemNum].itemPrice = 1.9f;			
			items [itemNum].itemImage = "Male_Work_2";			
			items [itemNum].parentRackForImg = "Male_Formal";
			itemNum++;			

			items [itemNum].itemName = "Male_Work_3";			
			items [itemNum].itemPrice = 1.9f;			
			items [itemNum].itemImage = "Male_Work_3";
			items [itemNum].parentRackForImg = "Male_Formal";
			itemNum++;			

			items [itemNum].itemName = "Male_Work_4";			
			items [itemNum].itemPrice = 1.9f;			
			items [itemNum].itemImage = "Male_Work_4";	
			items [itemNum].parentRackForImg = "Male_Formal";
			itemNum++;

			//FemaleWalk Items
			items [itemNum].itemName = "Female_Walk_1";			
			// Walk items (48 to 55) appear at the shoes rack positions. After this block itemNum
			// equals TOTAL_ITEMS.
			items [itemNum].itemPrice = 4.7f;			
			items [itemNum].itemImage = "Female_Walk_1";			
			items [itemNum].parentRackForImg = "Female_Shoes";
			itemNum++;			
										
			
			items [itemNum].itemName = "Female_Walk_2";			
			items [itemNum].itemPrice = 6.5f;			
			items [itemNum].itemImage = "Female_Walk_2";			
			items [itemNum].parentRackForImg = "Female_Shoes";
			itemNum++;			

			items [itemNum].itemName = "Female_Walk_3";			
			items [itemNum].itemPrice = 6.5f;			
			items [itemNum].itemImage = "Female_Walk_3";
			items [itemNum].parentRackForImg = "Female_Shoes";
			itemNum++;			

			items [itemNum].itemName = "Female_Walk_4";			
			items [itemNum].itemPrice = 6.5f;			
			items [itemNum].itemImage = "Female_Walk_4";	
			items [itemNum].parentRackForImg = "Female_Shoes";
			itemNum++;
			
			
			//MALEWALK Items
			items [itemNum].itemName = "Male_Walk_1";			
			items [itemNum].itemPrice = 14.2f;			
			items [itemNum].itemImage = "Male_Walk_1";			
			items [itemNum].parentRackForImg = "Male_Shoes";
			itemNum++;			
										
			
			items [itemNum].itemName = "Male_Walk_2";			
			items [itemNum].itemPrice = 22.4f;			
			items [itemNum].itemImage = "Male_Walk_2";			
			items [itemNum].parentRackForImg = "Male_Shoes";
			itemNum++;			

			items [itemNum].itemName = "Male_Walk_3";			
			items [itemNum].itemPrice = 22.4f;			
			items [itemNum].itemImage = "Male_Walk_3";
			items [itemNum].parentRackForImg = "Male_Shoes";
			itemNum++;			

			items [itemNum].itemName = "Male_Walk_4";			
			items [itemNum].itemPrice = 22.4f;			
			items [itemNum].itemImage = "Male_Walk_4";	
			items [itemNum].parentRackForImg = "Male_Shoes";
			itemNum++;
				
				
				// Rack slots come in male/female pairs, even numbers male and odd numbers female:
				// 0 Male_Casual, 1 Female_Casual, 2 Male_Formal, 3 Female_Formal, 4 Male_Shoes, 5
				// Female_Shoes, 6 and 7 wedding, 8 and 9 style, 10 and 11 work, 12 and 13 walk.
				racks = new RackBO[TOTAL_RACKS];
				
				for (int i=0; i<TOTAL_RACKS; i++) {
						racks [i] = new RackBO ();
				}
				
				//Casual Dress Items
				int itemCount = 0;
				// Each block resets itemCount, names the rack and replaces the placeholder slots
				// with references into items.
				racks [1].rackName = "Female_Casual";
				createItemsForRack(1, ITEMS_PER_RACK/2);
				racks [1].items [itemCount++] = items [0];
				racks [1].items [itemCount++] = items [1];
				racks [1].items [itemCount++] = items [2];
				racks [1].items [itemCount++] = items [3];
				
				
				itemCount = 0;	
				racks [0].rackName = "Male_Casual";
				createItemsForRack(0, ITEMS_PER_RACK/2);
				racks [0].items [itemCount++] = items [4];
				racks [0].items [itemCount++] = items [5];
				racks [0].items [itemCount++] = items [6];
				racks [0].items [itemCount++] = items [7];
				
				//Formal Dress Items
				itemCount = 0;	
				racks [3].rackName = "Female_Formal";
				createItemsForRack(3, ITEMS_PER_RACK/2);
				racks [3].items [itemCount++] = items [8];
				racks [3].items [itemCount++] = items [9];
				racks [3].items [itemCount++] = items [10];
				racks [3].items [itemCount++] = items [11];

				itemCount = 0;	
				racks [2].rackName = "Male_Formal";
				createItemsForRack(2, ITEMS_PER_RACK/2);
				racks [2].items [itemCount++] = items [12];
				racks [2].items [itemCount++] = items [13];
				racks [2].items [itemCount++] = items [14];
				racks [2].items [itemCount++] = items [15];
				
				//FemaleShoes Items
				itemCount = 0;	
				racks [5].rackName = "Female_Shoes";
				createItemsForRack(5, ITEMS_PER_RACK / 2);
				racks [5].items [itemCount++] = items [16];
				racks [5].items [itemCount++] = items [17];
				racks [5].items [itemCount++] = items [18];
				racks [5].items [itemCount++] = items [19];
				
				//MaleShoes Items
				itemCount = 0;	
				racks [4].rackName = "Male_Shoes";
				createItemsForRack(4, ITEMS_PER_RACK/2);
				racks [4].items [itemCount++] = items [20];
				racks [4].items [itemCount++] = items [21];
				racks [4].items [itemCount++] = items [22];
				racks [4].items [itemCount++] = items [23];
				
				//FemaleWedding Items
				itemCount = 0;	
				racks [7].rackName = "Female_Wedding";
				createItemsForRack(7, ITEMS_PER_RACK/2);
				racks [7].items [itemCount++] = items [24];
				racks [7].items [itemCount++] = items [25];
				racks [7].items [itemCount++] = items [26];
				racks [7].items [itemCount++] = items [27];
				
				//MaleWedding Items
				itemCount = 0;	
				racks [6].rackName = "Male_wedding";
				createItemsForRack(6, ITEMS_PER_RACK/2);
				racks [6].items [itemCount++] = items [28];
				racks [6].items [itemCount++] = items [29];
				racks [6].items [itemCount++] = items [30];
				racks [6].items [itemCount++] = items [31];

                //FemaleStyle Items
                itemCount = 0;
                // Upgraded racks hold eight items: the four of their base rack (here
                // Female_Casual, 0-3) followed by the four new ones (32-35). An order drawn from
                // this rack can therefore still pick a base item.
                racks[9].rackName = "Female_Style";
                createItemsForRack(9, ITEMS_PER_RACK);
                racks[9].items[itemCount++] = items[0];
                racks[9].items[itemCount++] = items[1];
                racks[9].items[itemCount++] = items[2];
                racks[9].items[itemCount++] = items[3];
                racks[9].items[itemCount++] = items[32];
                racks[9].items[itemCount++] = items[33];
                racks[9].items[itemCount++] = items[34];
                racks[9].items[itemCount++] = items[35];

                //MaleStyle Items
                itemCount = 0;
                racks[8].rackName = "Male_Style";
                createItemsForRack(8, ITEMS_PER_RACK);
                racks[8].items[itemCount++] = items[4];
                racks[8].items[itemCount++] = items[5];
                racks[8].items[itemCount++] = items[6];
                racks[8].items[itemCount++] = items[7];
                racks[8].items[itemCount++] = items[36];
                racks[8].items[itemCount++] = items[37];
                racks[8].items[itemCount++] = items[38];
                racks[8].items[itemCount++] = items[39];

                //FemaleWork Items
                itemCount = 0;
                racks[11].rackName = "Female_Work";
                createItemsForRack(11, ITEMS_PER_RACK);
                racks[11].items[itemCount++] = items[8];
                racks[11].items[itemCount++] = items[9];
                racks[11].items[itemCount++] = items[10];
                racks[11].items[itemCount++] = items[11];
                racks[11].items[itemCount++] = items[40];
                racks[11].items[itemCount++] = items[41];
                racks[11].items[itemCount++] = items[42];
                racks[11].items[itemCount++] = items[43];

                //MaleWork Items
                itemCount = 0;
                racks[10].rackName = "Male_Work";
                createItemsForRack(10, ITEMS_PER_RACK);
                racks[10].items[itemCount++] = items[12];
                racks[10].items[itemCount++] = items[13];
                racks[10].items[itemCount++] = items[14];
                racks[10].items[itemCount++] = items[15];
                racks[10].items[itemCount++] = items[44];
                racks[10].items[itemCount++] = items[45];
                racks[10].items[itemCount++] = items[46];
                racks[10].items[itemCount++] = items[47];

                //FemaleWalk Items
                itemCount = 0;
                racks[13].rackName = "Female_Walk";
                createItemsForRack(13, ITEMS_PER_RACK);
                racks[13].items[itemCount++] = items[16];
                racks[13].items[itemCount++] = items[17];
                racks[13].items[itemCount++] = items[18];
                racks[13].items[itemCount++] = items[19];
                racks[13].items[itemCount++] = items[48];
                racks[13].items[itemCount++] = items[49];
                racks[13].items[itemCount++] = items[50];
                racks[13].items[itemCount++] = items[51];

                itemCount = 0;
                racks[13].rackName = "Female_Walk";
                createItemsForRack(13, ITEMS_PER_RACK);
                racks[13].items[itemCount++] = items[16];
                racks[13].items[itemCount++] = items[17];
                racks[13].items[itemCount++] = items[18];
                racks[13].items[itemCount++] = items[19];
                racks[13].items[itemCount++] = items[48];
                racks[13].items[itemCount++] = items[49];
                racks[13].items[itemCount++] = items[50];
                racks[13].items[itemCount++] = items[51];

                //MaleWalk Items
                itemCount = 0;
                racks[12].rackName = "Male_Walk";
                createItemsForRack(12, ITEMS_PER_RACK);
                racks[12].items[itemCount++] = items[20];
                racks[12].items[itemCount++] = items[21];
                racks[12].items[itemCount++] = items[22];
                racks[12].items[itemCount++] = items[23];
                racks[12].items[itemCount++] = items[52];
                racks[12].items[itemCount++] = items[53];
                racks[12].items[itemCount++] = items[54];
                racks[12].items[itemCount++] = items[55];
				
				// Each LevelBO lists its racks by reference into racks, and generateCustomers
				// picks order items only from that list. An index into a level's racks array is a
				// position in this list, not a rack slot number.
				levels = new LevelBO[TOTAL_LEVELS];
				
				// Level 1/20
				int levelIndex = 0;
				int rackIndex = 0;
				levels [levelIndex] = new LevelBO ();
				levels [levelIndex].totalCustomers = 2;				
				levels [levelIndex].itemsPerCustomer = 2;				
				levels [levelIndex].racks = new RackBO[2];				
				levels [levelIndex].racks [rackIndex++] = racks [1];				
				levels [levelIndex].racks [rackIndex++] = racks [0];
				
				
                // Level 2/20
                levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 2;
				levels [levelIndex].itemsPerCustomer = 2;						
				levels [levelIndex].racks = new RackBO[2];				
				levels [levelIndex].racks [rackIndex++] = racks [1];			
				levels [levelIndex].racks [rackIndex++] = racks [0];

                // Level 3/20
                levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 2;
				levels [levelIndex].itemsPerCustomer = 2;						
				levels [levelIndex].racks = new RackBO[3];				
				levels [levelIndex].racks [rackIndex++] = racks [1];				
				levels [levelIndex].racks [rackIndex++] = racks [0];
				levels [levelIndex].racks [rackIndex++] = racks [2];

                // Level 4/20
                levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 2;
				levels [levelIndex].itemsPerCustomer = 2;						
				levels [levelIndex].racks = new RackBO[3];				
				levels [levelIndex].racks [rackIndex++] = racks [1];				
				levels [levelIndex].racks [rackIndex++] = racks [0];
				levels [levelIndex].racks [rackIndex++] = racks [2];

                // Level 5/20
                levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 2;
				levels [levelIndex].itemsPerCustomer = 2;						
				levels [levelIndex].racks = new RackBO[4];				
				levels [levelIndex].racks [rackIndex++] = racks [1];				
				levels [levelIndex].racks [rackIndex++] = racks [0];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [3];

                // Level 6/20
                levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 3;
				levels [levelIndex].itemsPerCustomer = 2;						
				levels [levelIndex].racks = new RackBO[4];				
				levels [levelIndex].racks [rackIndex++] = racks [1];				
				levels [levelIndex].racks [rackIndex++] = racks [0];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [3];

                // Level 7/20
                levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 3;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[5];				
				levels [levelIndex].racks [rackIndex++] = racks [1];				
				levels [levelIndex].racks [rackIndex++] = racks [0];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [3];
				// Slot 5 (Female_Shoes) joins at position 4 on level 7, the level where
				// initializeUI introduces that rack.
				levels [levelIndex].racks [rackIndex++] = racks [5];

                // Level 8/20
                levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 3;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[5];				
				levels [levelIndex].racks [rackIndex++] = racks [1];				
				levels [levelIndex].racks [rackIndex++] = racks [0];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [3];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				
				// Level 9/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 3;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[5];				
				// From level 9 on, Female_Style (slot 9) takes position 0 in place of
				// Female_Casual, so casual items can still be drawn through it.
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [0];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [3];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				
				// Level 10/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 3;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [3];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				levels [levelIndex].racks [rackIndex++] = racks [4];
				
				// Level 11/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 4;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [3];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				levels [levelIndex].racks [rackIndex++] = racks [4];
				
				// Level 12/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 4;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				levels [levelIndex].racks [rackIndex++] = racks [4];
				
				// Level 13/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 4;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [2];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				levels [levelIndex].racks [rackIndex++] = racks [4];
				
				// Level 14/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 4;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [10];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				levels [levelIndex].racks [rackIndex++] = racks [4];
				
				// Level 15/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 4;
				levels [levelIndex].itemsPerCustomer = 3;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [10];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				levels [levelIndex].racks [rackIndex++] = racks [4];
				
				// Level 16/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 5;
				levels [levelIndex].itemsPerCustomer = 4;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [10];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [5];
				levels [levelIndex].racks [rackIndex++] = racks [4];
				
				// Level 17/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 5;
				levels [levelIndex].itemsPerCustomer = 4;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [10];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [13];
				levels [levelIndex].racks [rackIndex++] = racks [12];
				
				// Level 18/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 5;
				levels [levelIndex].itemsPerCustomer = 4;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [10];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [13];
				levels [levelIndex].racks [rackIndex++] = racks [12];
				
				// Level 19/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 5;
				levels [levelIndex].itemsPerCustomer = 4;						
				levels [levelIndex].racks = new RackBO[6];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [10];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [13];
				levels [levelIndex].racks [rackIndex++] = racks [12];
				
				// Level 20/20
				levelIndex++;
				rackIndex = 0;
				levels [levelIndex] = new LevelBO ();	
				levels [levelIndex].totalCustomers = 5;
				levels [levelIndex].itemsPerCustomer = 4;						
				levels [levelIndex].racks = new RackBO[8];				
				levels [levelIndex].racks [rackIndex++] = racks [9];				
				levels [levelIndex].racks [rackIndex++] = racks [8];
				levels [levelIndex].racks [rackIndex++] = racks [10];
				levels [levelIndex].racks [rackIndex++] = racks [11];
				levels [levelIndex].racks [rackIndex++] = racks [13];
				levels [levelIndex].racks [rackIndex++] = racks [12];
				// Level 20 is the only level that lists the wedding racks, at positions 6 and 7.
				levels [levelIndex].racks [rackIndex++] = racks [7];
				levels [levelIndex].racks [rackIndex++] = racks [6];	

		}
		
		/// <summary>
		/// Waits 1.5 s of scaled game time, so while timeScale is 0 the stop is held back until
		/// time resumes.
		/// </summary>
		IEnumerator stopParticles(GameObject particlesObj)
		{
				yield return new WaitForSeconds(1.5f);
				particlesObj.GetComponent<ParticleSystem>().Stop();
				Debug.Log ("inside stop patricles"); 
		}
		/// <summary>
		/// Builds the customers for currentLevel. Each order item is chosen by picking a position
		/// in the level's racks list and then an item index within that rack, both with
		/// Random.Range, whose integer upper bound is exclusive.
		/// </summary>
		public void generateCustomers ()
		{
				int totalCustomers = levels [currentLevel - 1].totalCustomers;
				int totalItems = levels [currentLevel - 1].itemsPerCustomer;
				int totalRacks = levels [currentLevel - 1].racks.Length;
				int itemNum;
				// Changed only on level 1. In tutorial mode it holds the rack position used for
				// the previous item, so the next item comes from a different rack.
				int previousTutorialRack = 0;				
				customers = new CustomerBO[totalCustomers];				
				for (int i=0; i<totalCustomers; i++) {				
						// Every customer's GameObject is instantiated from the 'Customer' resource
						// here, before any of them walks in.
						customers [i] = new CustomerBO (Instantiate (Resources.Load ("Customer")) as GameObject);					
						OrderBO customerOrder = new OrderBO ();				
						customerOrder.items = new ItemBO[totalItems];					
						for (int j=0; j<totalItems; j++) {							
								// Placeholder that is overwritten at the end of this loop body
								// with the picked catalogue item.
								customerOrder.items [j] = new ItemBO ();							
								ItemBO item = null;							
								int rackLength = 0;							
								int itemIndex = 0;
								int rackPosition = 0;								
								// Only the first item of the first customer is special-cased per
								// level; every other item takes the random branch at the bottom.
								if (i == 0 && j == 0) {									
										// Level 1 turns tutorial mode on and picks a random rack,
										// recording it for the alternation rule applied to later
										// items.
										if (currentLevel == 1) {
											isTutorial = true;
												int rackNum = Random.Range (0, totalRacks);
												previousTutorialRack = rackNum;
												rackLength = levels [currentLevel - 1].racks [rackNum].items.Length;								
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackNum].items [itemIndex];
												rackPosition = rackNum;
										} else if (currentLevel == 3) {
												// On a level that introduces a rack, the first item
												// comes from that rack. Level 3's list is
												// [Female_Casual, Male_Casual, Male_Formal], so
												// position 2 is Male_Formal, the rack that
												// initializeUI announces on level 3.
												rackPosition = 2;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										} else if (currentLevel == 5) {
												// On level 5, position 3 is Female_Formal.
												rackPosition = 3;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										} else if (currentLevel == 7) {
												// On level 7, position 4 is Female_Shoes.
												rackPosition = 4;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										}  else if (currentLevel == 9) {
												// On level 9, position 0 is Female_Style.
												rackPosition = 0;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										} else if (currentLevel == 10) {
												// On level 10, position 5 is Male_Shoes.
												rackPosition = 5;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										} else if (currentLevel == 12) {
												// On level 12, position 3 is Female_Work.
												rackPosition = 3;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										} else if (currentLevel == 14) {
												// On level 14, position 2 is Male_Work.
												rackPosition = 2;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										} else if (currentLevel == 17) {
												// On level 17, position 4 is Female_Walk.
												rackPosition = 4;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										} else if (currentLevel == 20) {
												// On level 20, position 6 is Female_Wedding.
												rackPosition = 6;
												rackLength = levels [currentLevel - 1].racks [rackPosition].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackPosition].items [itemIndex];
										}
										else {
												// Every other level picks any rack of the level.
												int rackNum = Random.Range (0, totalRacks);
												rackLength = levels [currentLevel - 1].racks [rackNum].items.Length;
												itemIndex = Random.Range (0, rackLength);
												item = levels [currentLevel - 1].racks [rackNum].items [itemIndex];
										}
								}
								else {
										int rackNum = Random.Range (0, totalRacks);
										if (isTutorial) {
										// In tutorial mode the rack is rerolled until it differs
										// from the previous item's. Level 1 has two racks, so
										// items alternate: a first item from position 0 forces 1,
										// then 0, then 1 across both customers. The loop needs at
										// least two racks to finish.
										while (rackNum == previousTutorialRack)
										{
											rackNum = Random.Range (0, totalRacks);
										}
									    previousTutorialRack = rackNum;
                                    }
										rackLength = levels [currentLevel - 1].racks [rackNum].items.Length;
										itemIndex = Random.Range (0, rackLength);
										item = levels [currentLevel - 1].racks [rackNum].items [itemIndex];
								}
								// Two order items can be the same ItemBO object when the same rack
								// and index are drawn twice.
								customerOrder.items [j] = item;
						}
						
						// finally set this order for the customer
					
						customers [i].order = customerOrder;
				}
		}
		
		/// <summary>
		/// Creates a temporary icon under Gameplay, attaches the earn particles to it and flies it
		/// to the help desk. When the 1.5 s move ends, iTween calls autoServeAnimation on this
		/// object by name.
		/// </summary>
		public void AutoServeEarned()
		{
				GameObject autoServe = new GameObject ("autoServeIcon");
			
				Image image = autoServe.AddComponent<Image>();
				autoServe.transform.parent = GameObject.Find("Gameplay").transform;
			
				autoServe.GetComponent<Image>().sprite = spriteHandler.getSprite ("autoserve2");
				autoServe.transform.localScale = new Vector2 (0.4f, 0.4f);
				autoServe.transform.localPosition = new Vector3(1.455544f, -0.146871f, 0);
				// The particles become a child of the icon, so destroying the icon in
				// autoServeAnimation destroys them as well.
				GameObject.Find("autoServeEarnParticles").transform.parent = autoServe.transform;
				GameObject.Find("autoServeEarnParticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("autoServeEarnParticles").GetComponent<Renderer>().sortingOrder = 20;
				GameObject.Find("autoServeEarnParticles").transform.localPosition = new Vector2 (0.0f, 0.0f);
			
				iTween.MoveTo(autoServe, iTween.Hash("position", GameObject.Find("helpDesk").transform.position, "time", 1.5f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "autoServeAnimation", "oncompletetarget", this.gameObject));
			
		}
		
		private void autoServeAnimation()
		{
				Destroy (GameObject.Find ("autoServeIcon"));
				// Sets the count to 2 rather than adding to it, and only in GameManager. The value
				// reaches AUTOSERV_QTY when the level ends or the game is over.
				GameManager.Instance.autoServe = 2;
				autoServText.GetComponent<Text>().text = GameManager.Instance.autoServe.ToString ();
				GameObject.Find("Sparkles").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("Glow").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("Sparkles").GetComponent<Renderer>().sortingOrder = 10;
				GameObject.Find ("Glow").GetComponent<Renderer> ().sortingOrder = 10;
				// Both particle systems are stopped 1.5 s later through stopParticles.
				StartCoroutine (stopParticles (GameObject.Find ("Glow")));
				StartCoroutine (stopParticles (GameObject.Find ("Sparkles")));
				GameObject.Find ("helpDesk").AddComponent<ButtonEffect> ();
			
		}
		
		/// <summary>
		/// Pausing sets timeScale to 0, which also freezes iTween moves, WaitForSeconds and the
		/// stop-particle coroutines. The patience bar, side buttons, calculator and card machine
		/// are all switched by the same flag.
		/// </summary>
		public void enableGameplay (bool e)
		{	
				if (e) {
						Time.timeScale = 1;
				} else {
						Time.timeScale = 0;
				}
				// Needs customers to be built and currentCustomer in range, so this cannot run
				// before generateCustomers.
				customers [currentCustomer].startPatienceBar (e);
				pauseBtn.GetComponent<Button>().enabled = e;
				moreCoinsBtn.GetComponent<Button>().enabled = e;
				GameObject.Find("helpDesk").GetComponent<Button>().enabled = e;
				moreAutoServBtn.GetComponent<Button>().enabled = e;
				calculator.enableCalculator(e);
				ccMachine.GetComponent<CCMachineScript>().enableCCMachine(e);
				moreRelaxBtn.GetComponent<Button>().enabled = e;
		}
	
	/// <summary>
	/// Switches the same side buttons as enableGameplay but leaves time, the patience bar, the
	/// calculator and the card machine alone. showGameOverDialog uses it to lock the buttons.
	/// </summary>
	public void enableGamePlayBtns (bool e)
	{
		pauseBtn.GetComponent<Button>().enabled = e;
		moreCoinsBtn.GetComponent<Button>().enabled = e;
		GameObject.Find("helpDesk").GetComponent<Button>().enabled = e;
		moreAutoServBtn.GetComponent<Button>().enabled = e;
		moreRelaxBtn.GetComponent<Button>().enabled = e;
	}
		
	private void hideAutoCustomerDialog()
	{
		Destroy (GameObject.Find ("helpDesk").AddComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find("helpDesk"));
	}

	/// <summary>
	/// Asks the dialog object to show the new-item-required dialog for the given rack.
	/// </summary>
	private void showGoToStoreDialog(string rackName) {
		GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog(DialogScript.DialogType.NewItemRequiredDialog, rackName);
	}
	
	/// <summary>
	/// Loads scene references and saved counts, draws the hearts, stops all effects and then sets
	/// each rack's look from its lock flags. Any rack block may load the car scene and return; the
	/// later rack blocks, the card machine and the scanner setup are then skipped for this load.
	/// </summary>
	private void initializeUI() {
		dailyObjectives = new string[TOTAL_LEVELS];
		dailyObjectives[0] = "First Day of your Pet Shop!\nFollow the lead and learn \nhow it’s done!";
		dailyObjectives[1] = "New Day New Beginning!\n Serve 2 customers with\n quality and speed";
		dailyObjectives[2] = "New Line introduced in your\n pet shop !Don’t let your customers\n leave in anger";
		dailyObjectives[3] = "Help your customers to get\n the right dress";
		dailyObjectives[4] = "Enjoy every bit of managing\n a pet shop cash counter.Keep\nyour customers as happy as\n you can.";
		dailyObjectives[5] = "The more customers you serve,\n the more money you earn.";
		dailyObjectives[6] = "Good job on earning women shoe\n collection. Make the most of it!";
		dailyObjectives[7] = "Make your pet shop a success.\n Happy customers mean \nhappy business";
		dailyObjectives[8] = "Don’t let your customer leave\n in anger. Serve them with\n great energy and on time.";
		dailyObjectives[9] = "Hurray! New line\nintroduced! Get them to attract\n more customers!";
		dailyObjectives[10] = "You are gaining more popularity.\n Which means more customers\n to serve. ";
		dailyObjectives[11] = "Serve more, satisfy your \ncustomers and earn big.";
		dailyObjectives[12] = "Speed up customer service and\n dash your way up to the tops!";
		dailyObjectives[13] = "With your energy and \ncommitment. Give your \ncustomers an experience \nthat is a class apart.";
		dailyObjectives[14] = "By providing speedy service,\n please customers and earn\nbig tips.";
		dailyObjectives[15] = "Watch your pet shop grow and\nattract new customers.";
		dailyObjectives[16] = "Soothe impatient customers\n before they get angry";
		dailyObjectives[17] = "Your pet shop is turning into\n a huge success.Keep up the\n good work!";
		dailyObjectives[18] = "More customers mean good\n business. Don’t let the customers\n leave empty handed. ";
		dailyObjectives[19] = "Grab the latest Line!\nAfter all you are managing\none of the best boupet shoptique in town";

		// Sprites are looked up by name under the current texture path. Later blocks switch the
		// path to 'GamePlay' or 'Gameplay' before loading rack and item sprites.
		spriteHandler = new SpriteHandler();
		spriteHandler.setTexturePath ("UI&Dialogs");
		
		//Initializing Game objects
		handAssistanceBtn = GameObject.Find ("HandAssistanceBtn");
		calculator = GameObject.Find ("Calculator").GetComponent<CalculatorScript>();
		scanner = GameObject.Find ("barCodeObj");
		ccMachine = GameObject.Find ("CCMachineObj");
		ccMachineImg = GameObject.Find ("CCMachineImg");
		paymentBtn = GameObject.Find ("paymentBtn");
		relaxCountText = GameObject.Find ("RelaxCount");
		moreCoinsBtn = GameObject.Find ("moreCoins");
		pauseBtn = GameObject.Find ("PauseBtn");
		moreAutoServBtn = GameObject.Find ("moreHelps");
		moreRelaxBtn = GameObject.Find ("moreRelax");
		cashierDrawer = cashierMachine.transform.Find("drawer").gameObject;
		cashierBillSlip = GameObject.Find ("billSlip");
		
		if ( isTutorial) {
			assistanceBG = GameObject.Find("tutorialBG");
		}

        // Defaults to true when the key has never been saved.
        GameManager.Instance.isHandAssistanceActivated =  PlayerPrefsX.GetBool("HAND_ASSISTANCE",true); //get Hand assistance flag from pref
        initializeHandAssistance(); //for visibility of assistance
		// Hearts are laid out left to right from x = -80 in steps of 38. The loop runs lives + 1
		// times, so with lives = 1 it creates lives_Heart_1 at -80 and lives_Heart_2 at -42;
		// timerFinished finds them by these names.
		float x = -80f;
		for (int i=0; i<=GameManager.Instance.lives; i++) {
			GameObject hearts = new GameObject ("lives_Heart_" + (i + 1));
			Image image = hearts.AddComponent<Image>();
			hearts.transform.parent = GameObject.Find("HeartsBack").transform;
			hearts.GetComponent<Image>().sprite = spriteHandler.getSprite ("small_heart");
			hearts.transform.localScale = new Vector3(0.25f, 0.25f, 0);
			hearts.transform.localPosition = new Vector3(x, -32, 0);
			x += 38;
		}
		GameObject.Find ("Col_Return").GetComponent<Image> ().enabled = false;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with 0 coins, 0
		// auto-serves and 0 relaxes.
		GameManager.Instance.coinsEarned = PlayerPrefs.GetInt ("COINS_EARNED");
		GameManager.Instance.autoServe = PlayerPrefs.GetInt("AUTOSERV_QTY");
		GameManager.Instance.relaxAvailable = PlayerPrefs.GetInt("RELAX_QTY");
		coinsCountText.GetComponent<Text>().text = GameManager.Instance.coinsEarned.ToString();
		autoServText.GetComponent<Text>().text = GameManager.Instance.autoServe.ToString ();
		relaxCountText.GetComponent<Text>().text = GameManager.Instance.relaxAvailable.ToString ();
		GameObject.Find ("Pointinghand").GetComponent<Image>().enabled = false;
		
		// Every effect starts stopped; showParticles plays them when needed.
		GameObject.Find("Sparkles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("SparklesGreen").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("Glow").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("CoinsParticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("bagParticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("DollarParticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("ItemPlaceParticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("AngrySmoke").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("MovementSpark").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("Hit").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("LevelCompleteParticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("autoServeEarnParticles").GetComponent<ParticleSystem>().Stop();
		
		//-------------SETTING UI VALUES------

	    // male formal rack
	    if (PlayerPrefsX.GetBool("PREF_MALEFORMAL_RACK_LOCKED")) {
	      // Every base rack follows the same pattern. While the rack is locked and the level has
	      // reached its threshold (3 here), arriving from the store shows the rack dimmed with a
	      // lock button that opens the store. Otherwise, on exactly that level and if the car
	      // scene has not been shown, the prefs keys to unlock go into currentLevelUpdates and the
	      // car scene loads.
	      if (currentLevel >= 3) {
	        if (GameManager.Instance.comingFromScene == GameManager.SceneName.Store) {
	          GameObject btn = new GameObject("LockBtn_Male_Formal_Rack");
	          btn.transform.parent = GameObject.Find("Male_Formal_Rack").transform;
	          Image lockImage = btn.AddComponent<Image>();
	          lockImage.GetComponent<Image>().sprite = spriteHandler.getSprite ("lock-1");
	          lockImage.transform.localScale = new Vector3(0.5f, 0.5f, 0);
	          lockImage.transform.localPosition = new Vector3(0, 0, 0);
	          // 0.498 on every channel halves both brightness and opacity, marking the rack as
	          // locked.
	          GameObject.Find("Male_Formal_Rack").GetComponent<Image>().color = new Color(0.49803922f, 0.49803922f, 0.49803922f, 0.49803922f);
	          btn.AddComponent<Button>();
	          btn.GetComponent<Button>().onClick.AddListener(goToStoreFromUpgrade);
	          GameObject.Find("Male_Formal_Rack").GetComponent<Image>().enabled = true;
	          GameObject.Find("Male_Formal_Bountie").GetComponent<Image>().enabled = true;
	          // Clearing the flag lets the car scene show again the next time this level is
	          // entered from somewhere other than the store.
	          if (currentLevel == 3) {
	            GameManager.Instance.isRackOnCarShown = false;
	          }
	        } else {
	          // isRackOnCarShown lives in GameManager, so it survives the scene change. It is set
	          // before loading so the car scene is not shown again on the way back.
	          if (!GameManager.Instance.isRackOnCarShown && currentLevel == 3) {
	            GameManager.Instance.isRackOnCarShown = true;
	            GameManager.Instance.currentLevelUpdates = new string[1];
	            GameManager.Instance.currentLevelUpdates[0] = "PREF_MALEFORMAL_RACK_LOCKED";
	            showCarScene("Male_Formal_Rack");
	            // Leaves initializeUI at once; the remaining rack, card-machine and scanner setup
	            // does not run for this load.
	            return;
	          }
	        }
	      }
	    } else {
	      // MALEFORMALRACK_CURRENT_UPDATE tells what happened to this rack since the last gameplay
	      // load. A value of 1 plays the unlock animation here; a value of 2, checked in the work
	      // block, plays the upgrade animation. It is reset to 0 so each animation plays once.
	      if (PlayerPrefs.GetInt("MALEFORMALRACK_CURRENT_UPDATE") == 1) {
	        GameManager.Instance.isRackOnCarShown = false;
	        PlayerPrefs.SetInt("MALEFORMALRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUnlockEffect(GameObject.Find("Male_Formal_Rack"), 1f));
	      }
	      GameObject.Find("Male_Formal_Rack").GetComponent<Image>().enabled = true;
	      GameObject.Find("Male_Formal_Bountie").GetComponent<Image>().enabled = true;
	      // Restores the rack's colour after any dimming from a locked state.
	      GameObject.Find("Male_Formal_Rack").GetComponent<Image>().color = new Color(255, 255, 255, 255);	
	    }

	    // male work rack
	    if (!PlayerPrefsX.GetBool("PREF_MALEWORK_RACK_LOCKED")) {
	      // Work racks upgrade the formal racks and reuse the same scene objects. Unlocking one
	      // swaps the formal rack and its sign to the work sprites.
	      spriteHandler.setTexturePath("GamePlay");
	      GameObject.Find("Male_Formal_Bountie").GetComponent<Image>().sprite = spriteHandler.getSprite("Male_Work_Bountie");
	      GameObject.Find("Male_Formal_Bountie").GetComponent<Image>().SetNativeSize();
	      // A value of 2 means the upgrade was just bought, so showRackUpdateEffect animates the
	      // swap instead of setting the sprite at once.
	      if (PlayerPrefs.GetInt("MALEFORMALRACK_CURRENT_UPDATE") == 2) {
	        PlayerPrefs.SetInt("MALEFORMALRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUpdateEffect(GameObject.Find("Male_Formal_Rack"), "Male_Work", "Male_Work_Rack"));
	      }
	      else {
	        GameObject.Find("Male_Formal_Rack").GetComponent<Image>().sprite = spriteHandler.getSprite("Male_Work_Rack");
	        GameObject.Find("Male_Formal_Rack").GetComponent<Image>().SetNativeSize();      
	      }
	    } else {
	      // Work racks have no dimmed state. On level 14, a locked male work rack triggers the car
	      // scene once.
	      if (!GameManager.Instance.isRackOnCarShown && currentLevel == 14) {
	        GameManager.Instance.isRackOnCarShown = true;
	        GameManager.Instance.currentLevelUpdates = new string[1];
	        GameManager.Instance.currentLevelUpdates[0] = "PREF_MALEWORK_RACK_LOCKED";
	        showCarScene("Male_Work_Rack");
	        return;            
	      }
	    }

	    // female formal rack
	    if (PlayerPrefsX.GetBool("PREF_FEMALEFORMAL_RACK_LOCKED")) {
	      // Same as the male formal block, with level 5 as the threshold.
	      if (currentLevel >= 5) {
	        if (GameManager.Instance.comingFromScene == GameManager.SceneName.Store) {
	          GameObject btn = new GameObject("LockBtn_Female_Formal_Rack");
	          btn.transform.parent = GameObject.Find("Female_Formal_Rack").transform;
	          Image lockImage = btn.AddComponent<Image>();
	          lockImage.GetComponent<Image>().sprite = spriteHandler.getSprite ("lock-1");
	          lockImage.transform.localScale = new Vector3(0.5f, 0.5f, 0);
	          lockImage.transform.localPosition = new Vector3(0, 0, 0);
	          GameObject.Find("Female_Formal_Rack").GetComponent<Image>().color = new Color(0.49803922f, 0.49803922f, 0.49803922f, 0.49803922f);
	          btn.AddComponent<Button>();
	          btn.GetComponent<Button>().onClick.AddListener(goToStoreFromUpgrade);
	          GameObject.Find("Female_Formal_Rack").GetComponent<Image>().enabled = true;
	          GameObject.Find("Female_Formal_Bountie").GetComponent<Image>().enabled = true;
	          if (currentLevel == 5) {
	            GameManager.Instance.isRackOnCarShown = false;
	          }
	        } else {
	          if (!GameManager.Instance.isRackOnCarShown && currentLevel == 5) {
	            GameManager.Instance.isRackOnCarShown = true;
	            GameManager.Instance.currentLevelUpdates = new string[1];
	            GameManager.Instance.currentLevelUpdates[0] = "PREF_FEMALEFORMAL_RACK_LOCKED";
	            showCarScene("Female_Formal_Rack");
	            return;
	          }            
	        }
	      }
	    } else {
	      if (PlayerPrefs.GetInt("FEMALEFORMALRACK_CURRENT_UPDATE") == 1) {
	        GameManager.Instance.isRackOnCarShown = false;
	        PlayerPrefs.SetInt("FEMALEFORMALRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUnlockEffect(GameObject.Find("Female_Formal_Rack"), 1f));
	      }
	      GameObject.Find("Female_Formal_Rack").GetComponent<Image>().enabled = true;
	      GameObject.Find("Female_Formal_Bountie").GetComponent<Image>().enabled = true;
	      GameObject.Find("Female_Formal_Rack").GetComponent<Image>().color = new Color(255, 255, 255, 255);
	    }

	    // female work rack
	    if (!PlayerPrefsX.GetBool("PREF_FEMALEWORK_RACK_LOCKED")) {
	      // Female work upgrades the female formal rack object.
	      spriteHandler.setTexturePath("GamePlay");
	      GameObject.Find("Female_Formal_Bountie").GetComponent<Image>().sprite = spriteHandler.getSprite("Female_Work_Bountie");
	      GameObject.Find("Female_Formal_Bountie").GetComponent<Image>().SetNativeSize();
	      if (PlayerPrefs.GetInt("FEMALEFORMALRACK_CURRENT_UPDATE") == 2) {
	        PlayerPrefs.SetInt("FEMALEFORMALRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUpdateEffect(GameObject.Find("Female_Formal_Rack"), "Female_Work", "Female_Work_Rack"));
	      } else {
	        GameObject.Find("Female_Formal_Rack").GetComponent<Image>().sprite = spriteHandler.getSprite("Female_Work_Rack");
	        GameObject.Find("Female_Formal_Rack").GetComponent<Image>().SetNativeSize();      
	      }
	    } else {
	      // Level 12 announces the female work rack.
	      if (!GameManager.Instance.isRackOnCarShown && currentLevel == 12) {
	        GameManager.Instance.isRackOnCarShown = true;
	        GameManager.Instance.currentLevelUpdates = new string[1];
	        GameManager.Instance.currentLevelUpdates[0] = "PREF_FEMALEWORK_RACK_LOCKED";
	        showCarScene("Female_Work_Rack");
	        return;
	      }
	    }

	    // female shoes rack
	    if (PlayerPrefsX.GetBool("PREF_FEMALESHOES_RACK_LOCKED")) {
	      // Same pattern, with level 7 as the threshold for female shoes.
	      if (currentLevel >= 7) {
	        if (GameManager.Instance.comingFromScene == GameManager.SceneName.Store) {
	          GameObject btn = new GameObject("LockBtn_Female_Shoes_Rack");
	          btn.transform.parent = GameObject.Find("Female_Shoes_Rack").transform;
	          Image lockImage = btn.AddComponent<Image>();
	          lockImage.GetComponent<Image>().sprite = spriteHandler.getSprite ("lock-1");
	          lockImage.transform.localScale = new Vector3(0.5f, 0.5f, 0);
	          lockImage.transform.localPosition = new Vector3(0, 0, 0);
	          GameObject.Find("Female_Shoes_Rack").GetComponent<Image>().color = new Color(0.49803922f, 0.49803922f, 0.49803922f, 0.49803922f);
	          btn.AddComponent<Button>();
	          btn.GetComponent<Button>().onClick.AddListener(goToStoreFromUpgrade);
	          GameObject.Find("Female_Shoes_Rack").GetComponent<Image>().enabled = true;
	          GameObject.Find("Female_Shoes_Bountie").GetComponent<Image>().enabled = true;
	          if (currentLevel == 7) {
	            GameManager.Instance.isRackOnCarShown = false;
	          }
	        } else {
	          if (!GameManager.Instance.isRackOnCarShown && currentLevel == 7) {
	            GameManager.Instance.isRackOnCarShown = true;
	            GameManager.Instance.currentLevelUpdates = new string[1];
	            GameManager.Instance.currentLevelUpdates[0] = "PREF_FEMALESHOES_RACK_LOCKED";
	            showCarScene("Female_Shoes_Rack");
	            return;
	          }            
	        }
	      }
	    } else {
	      if (PlayerPrefs.GetInt("FEMALESHOESRACK_CURRENT_UPDATE") == 1) {
	        GameManager.Instance.isRackOnCarShown = false;
	        PlayerPrefs.SetInt("FEMALESHOESRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUnlockEffect(GameObject.Find("Female_Shoes_Rack"), 1f));
	      }
	      GameObject.Find("Female_Shoes_Rack").GetComponent<Image>().enabled = true;
	      GameObject.Find("Female_Shoes_Bountie").GetComponent<Image>().enabled = true;
	      GameObject.Find("Female_Shoes_Rack").GetComponent<Image>().color = new Color(255, 255, 255, 255);
	    }

	    // female walk rack
	    if (!PlayerPrefsX.GetBool("PREF_FEMALEWALK_RACK_LOCKED")) {
	      // Female walk upgrades the female shoes rack object.
	      spriteHandler.setTexturePath("GamePlay");
	      GameObject.Find("Female_Shoes_Bountie").GetComponent<Image>().sprite = spriteHandler.getSprite("Female_Walk_Bountie");
	      GameObject.Find("Female_Shoes_Bountie").GetComponent<Image>().SetNativeSize();
	      if (PlayerPrefs.GetInt("FEMALESHOESRACK_CURRENT_UPDATE") == 2) {
	        PlayerPrefs.SetInt("FEMALESHOESRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUpdateEffect(GameObject.Find("Female_Shoes_Rack"), "Female_Walk", "Female_Walk_Rack"));
	      } else {
	        GameObject.Find("Female_Shoes_Rack").GetComponent<Image>().sprite = spriteHandler.getSprite("Female_Walk_Rack");
	        GameObject.Find("Female_Shoes_Rack").GetComponent<Image>().SetNativeSize();
	      }
	    } else {
	      // Level 17 announces both walk racks together. The car scene receives the female and
	      // male walk keys, and the male walk block below has no car-scene branch of its own.
	      if (!GameManager.Instance.isRackOnCarShown && currentLevel == 17) {
	        GameManager.Instance.isRackOnCarShown = true;
	        GameManager.Instance.currentLevelUpdates = new string[2];
	        GameManager.Instance.currentLevelUpdates[0] = "PREF_FEMALEWALK_RACK_LOCKED";
	        GameManager.Instance.currentLevelUpdates[1] = "PREF_MALEWALK_RACK_LOCKED";
	        showCarScene("Female_Walk_Rack");
	        return;
	      }
	    }

	    // male shoes rack
	    if (PlayerPrefsX.GetBool("PREF_MALESHOES_RACK_LOCKED")) {
	      // Same pattern, with level 10 as the threshold for male shoes.
	      if (currentLevel >= 10) {
	        if (GameManager.Instance.comingFromScene == GameManager.SceneName.Store) {
	          GameObject btn = new GameObject("LockBtn_Male_Shoes_Rack");
	          btn.transform.parent = GameObject.Find("Male_Shoes_Rack").transform;
	          Image lockImage = btn.AddComponent<Image>();
	          lockImage.GetComponent<Image>().sprite = spriteHandler.getSprite ("lock-1");
	          lockImage.transform.localScale = new Vector3(0.5f, 0.5f, 0);
	          lockImage.transform.localPosition = new Vector3(0, 0, 0);
	          btn.AddComponent<Button>();
	          btn.GetComponent<Button>().onClick.AddListener(goToStoreFromUpgrade);        
	          GameObject.Find("Male_Shoes_Rack").GetComponent<Image>().color = new Color(0.49803922f, 0.49803922f, 0.49803922f, 0.49803922f);
	          GameObject.Find("Male_Shoes_Rack").GetComponent<Image>().enabled = true;
	          GameObject.Find("Male_Shoes_Bountie").GetComponent<Image>().enabled = true;
	          if (currentLevel == 10) {
	            GameManager.Instance.isRackOnCarShown = false;
	          }
	        } else {
	          if (!GameManager.Instance.isRackOnCarShown && currentLevel == 10) {
	            GameManager.Instance.isRackOnCarShown = true;
	            // The level-10 car scene also carries the male style key, so male style unlocks
	            // together with male shoes.
	            GameManager.Instance.currentLevelUpdates = new string[2];
	            GameManager.Instance.currentLevelUpdates[0] = "PREF_MALESHOES_RACK_LOCKED";
	            GameManager.Instance.currentLevelUpdates[1] = "PREF_MALESTYLE_RACK_LOCKED";
	            showCarScene("Male_Shoes_Rack");
	            return;            
	          }
	        }
	      }        
	    } else {
	      if (PlayerPrefs.GetInt("MALESHOESRACK_CURRENT_UPDATE") == 1) {
	        GameManager.Instance.isRackOnCarShown = false;
	        PlayerPrefs.SetInt("MALESHOESRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUnlockEffect(GameObject.Find("Male_Shoes_Rack"), 1f));
	      }
	      GameObject.Find("Male_Shoes_Rack").GetComponent<Image>().enabled = true;
	      GameObject.Find("Male_Shoes_Bountie").GetComponent<Image>().enabled = true;
	      GameObject.Find("Male_Shoes_Rack").GetComponent<Image>().color = new Color(255, 255, 255, 255);
	    }
	    // male walk rack
	    if (!PlayerPrefsX.GetBool("PREF_MALEWALK_RACK_LOCKED")) {
	      // Male walk upgrades the male shoes rack object and reads the male shoes update flag.
	      spriteHandler.setTexturePath("GamePlay");
	      GameObject.Find("Male_Shoes_Bountie").GetComponent<Image>().sprite = spriteHandler.getSprite("Male_Walk_Bountie");
	      GameObject.Find("Male_Shoes_Bountie").GetComponent<Image>().SetNativeSize();
	      if (PlayerPrefs.GetInt("MALESHOESRACK_CURRENT_UPDATE") == 2) {
	        PlayerPrefs.SetInt("MALESHOESRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUpdateEffect(GameObject.Find("Male_Shoes_Rack"), "Male_Walk", "Male_Walk_Rack"));
	      } else {
	        GameObject.Find("Male_Shoes_Rack").GetComponent<Image>().sprite = spriteHandler.getSprite("Male_Walk_Rack");
	        GameObject.Find("Male_Shoes_Rack").GetComponent<Image>().SetNativeSize();
	      }
	    }

	    // female style rack
	    if (!PlayerPrefsX.GetBool("PREF_FEMALESTYLE_RACK_LOCKED")) {
	      // Style racks upgrade the casual racks and are keyed on the casual CURRENT_UPDATE
	      // values.
	      spriteHandler.setTexturePath("Gameplay");
	      GameObject.Find("Female_Casual_Bountie").GetComponent<Image>().sprite = spriteHandler.getSprite("Female_Style_Bountie");
	      GameObject.Find("Female_Casual_Bountie").GetComponent<Image>().SetNativeSize();
	      if (PlayerPrefs.GetInt("FEMALECASUALRACK_CURRENT_UPDATE") == 2) {
	        PlayerPrefs.SetInt("FEMALECASUALRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUpdateEffect(GameObject.Find("Female_Casual_Rack"), "Female_Style", "Female_Style_Rack"));
	      } else {
	        GameObject.Find("Female_Casual_Rack").GetComponent<Image>().sprite = spriteHandler.getSprite("Female_Style_Rack");
	        GameObject.Find("Female_Casual_Rack").GetComponent<Image>().SetNativeSize();
	      }
	    } else {
	      // Level 9 announces the female style rack.
	      if (!GameManager.Instance.isRackOnCarShown && currentLevel == 9) {
	        GameManager.Instance.isRackOnCarShown = true;
	        GameManager.Instance.currentLevelUpdates = new string[1];
	        GameManager.Instance.currentLevelUpdates[0] = "PREF_FEMALESTYLE_RACK_LOCKED";
	        showCarScene("Female_Style_Rack");
	        return;
	      }
	    }

	    // male style rack
	    if (!PlayerPrefsX.GetBool("PREF_MALESTYLE_RACK_LOCKED")) {
	      // Male style has no car-scene branch; it unlocks through the key list sent on level 10.
	      spriteHandler.setTexturePath("Gameplay");
	      GameObject.Find("Male_Casual_Bountie").GetComponent<Image>().sprite = spriteHandler.getSprite("Male_Style_Bountie");
	      GameObject.Find("Male_Casual_Bountie").GetComponent<Image>().SetNativeSize();
	      if (PlayerPrefs.GetInt("MALECASUALRACK_CURRENT_UPDATE") == 2) {
	        PlayerPrefs.SetInt("MALECASUALRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUpdateEffect(GameObject.Find("Male_Casual_Rack"), "Male_Style", "Male_Style_Rack"));
	      } else {
	        GameObject.Find("Male_Casual_Rack").GetComponent<Image>().sprite = spriteHandler.getSprite("Male_Style_Rack");
	        GameObject.Find("Male_Casual_Rack").GetComponent<Image>().SetNativeSize();
	      }
	    }

	    // female wedding rack
	    if (PlayerPrefsX.GetBool("PREF_FEMALEWEDDING_RACK_LOCKED")) {
	      // Same pattern, with level 20 as the threshold. The car scene there carries both wedding
	      // keys.
	      if (currentLevel >= 20) {
	        if (GameManager.Instance.comingFromScene == GameManager.SceneName.Store) {
	          GameObject btn = new GameObject("LockBtn_Female_Wedding_Rack");
	          btn.transform.parent = GameObject.Find("Female_Wedding_Rack").transform;
	          Image lockImage = btn.AddComponent<Image>();
	          lockImage.GetComponent<Image>().sprite = spriteHandler.getSprite ("lock-1");
	          lockImage.transform.localScale = new Vector3(0.5f, 0.5f, 0);
	          lockImage.transform.localPosition = new Vector3(0, 0, 0);
	          GameObject.Find("Female_Wedding_Rack").GetComponent<Image>().color = new Color(0.49803922f, 0.49803922f, 0.49803922f, 0.49803922f);
	          btn.AddComponent<Button>();
	          btn.GetComponent<Button>().onClick.AddListener(goToStoreFromUpgrade);
	          GameObject.Find("Female_Wedding_Rack").GetComponent<Image>().enabled = true;
	          GameObject.Find("Female_Wedding_Bountie").GetComponent<Image>().enabled = true;
	          if (currentLevel == 20) {
	            GameManager.Instance.isRackOnCarShown = false;
	          }
	        } else {
	          if (!GameManager.Instance.isRackOnCarShown && currentLevel == 20) {
	            GameManager.Instance.isRackOnCarShown = true;
	            GameManager.Instance.currentLevelUpdates = new string[2];
	            GameManager.Instance.currentLevelUpdates[0] = "PREF_FEMALEWEDDING_RACK_LOCKED";
	            GameManager.Instance.currentLevelUpdates[1] = "PREF_MALEWEDDING_RACK_LOCKED";
	            showCarScene("Female_Wedding_Rack");
	            return;
	          }
	        }
	      }
	    } else {
	      if (PlayerPrefs.GetInt("FEMALEWEDDINGRACK_CURRENT_UPDATE") == 1) {
	        GameManager.Instance.isRackOnCarShown = false;
	        PlayerPrefs.SetInt("FEMALEWEDDINGRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUnlockEffect(GameObject.Find("Female_Wedding_Rack"), 1f));
	      }
	      GameObject.Find("Female_Wedding_Rack").GetComponent<Image>().enabled = true;
	      GameObject.Find("Female_Wedding_Bountie").GetComponent<Image>().enabled = true;
	      // An unlocked wedding rack also shows its standee image.
	      GameObject.Find("Female_Standie").GetComponent<Image>().enabled = true;
	      GameObject.Find("Female_Wedding_Rack").GetComponent<Image>().color = new Color(255, 255, 255, 255);
	    }

	    // male wedding rack
	    if (PlayerPrefsX.GetBool("PREF_MALEWEDDING_RACK_LOCKED")) {
	      // Male wedding has only the dimmed store branch; its car scene is the female wedding
	      // one.
	      if (currentLevel >= 20 && GameManager.Instance.comingFromScene == GameManager.SceneName.Store) {
	          GameObject btn = new GameObject("LockBtn_PREF_MALEWEDDING_RACK_LOCKED");
	          btn.transform.parent = GameObject.Find("Male_Wedding_Rack").transform;
	          Image lockImage = btn.AddComponent<Image>();
	          lockImage.GetComponent<Image>().sprite = spriteHandler.getSprite ("lock-1");
	          lockImage.transform.localScale = new Vector3(0.5f, 0.5f, 0);
	          lockImage.transform.localPosition = new Vector3(0, 0, 0);
	          GameObject.Find("Male_Wedding_Rack").GetComponent<Image>().color = new Color(0.49803922f, 0.49803922f, 0.49803922f, 0.49803922f);
	          btn.AddComponent<Button>();
	          btn.GetComponent<Button>().onClick.AddListener(goToStoreFromUpgrade);
	          GameObject.Find("Male_Wedding_Rack").GetComponent<Image>().enabled = true;
	          GameObject.Find("Male_Wedding_Bountie").GetComponent<Image>().enabled = true;
	          if (currentLevel == 20) {
	            GameManager.Instance.isRackOnCarShown = false;
	          }
	      }
	    } else {
	      if (PlayerPrefs.GetInt("MALEWEDDINGRACK_CURRENT_UPDATE") == 1) {
	        GameManager.Instance.isRackOnCarShown = false;
	        PlayerPrefs.SetInt("MALEWEDDINGRACK_CURRENT_UPDATE", 0);
	        StartCoroutine(showRackUnlockEffect(GameObject.Find("Male_Wedding_Rack"), 1f));
	      }
	      GameObject.Find("Male_Wedding_Rack").GetComponent<Image>().enabled = true;
	      GameObject.Find("Male_Wedding_Bountie").GetComponent<Image>().enabled = true;
	      GameObject.Find("Male_Standie").GetComponent<Image>().enabled = true;
	      GameObject.Find("Male_Wedding_Rack").GetComponent<Image>().color = new Color(255, 255, 255, 255);
	    }
    


	    // POS machine
		if (PlayerPrefsX.GetBool("CCMACHINE_LOCKED")) {
			// A locked card machine is hidden rather than dimmed. itemPacked then switches
			// card-paying customers to cash.
			GameObject.Find("CCMachineImg").GetComponent<Image>().enabled = false;
		} else {
			GameObject.Find("CCMachineImg").GetComponent<Image>().color = new Color(255, 255, 255, 255);
			GameObject.Find ("CCMachineImg").GetComponent<Image>().enabled = true;
		}

		// scanner
		if (PlayerPrefsX.GetBool("SCANNER_LOCKED")){
			// The scanner object is deactivated while locked, and every scanner call elsewhere
			// first checks SCANNER_LOCKED.
			scanner.SetActive(false);
		} else {
			scanner.SetActive(true);
		}

	//------- SETTING UI VALUES ENDS
}

	/// <summary>
	/// Stores the rack name in GameManager for the car scene to read, then loads that scene by its
	/// build index.
	/// </summary>
	private void showCarScene(string rackName) {
		GameManager.Instance.CurrentLevelRack = rackName;
		Application.LoadLevel((int)Scene.ScenesName.Car);
	}
	
	
	void Update ()
		{
		if (orderItem != null && orderItem.GetComponent<Collider> () != null) {
						// This runs every frame while an order item with a collider exists. Once
						// the item's collider overlaps the table, the item is pinned and the price
						// tools are enabled.
						if (orderItem.GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("TableCollider").GetComponent<Collider> ().bounds)) {
								print("wow working....................");
								if(handCounter == 1){
									Destroy (GameObject.Find ("myPointinghand"));
								}
								isOrderItemOnTable = true;
								iTween.Stop (orderItem);
								// Pins the item to a fixed local spot on the table after its tween
								// is stopped, so it cannot drift off.
								orderItem.transform.localPosition = new Vector2 (-178, -225);
								calculator.enableCalculator (true);
								if (!PlayerPrefsX.GetBool("SCANNER_LOCKED")) {
									scanner.GetComponent<ScannerScript>().enableScanner (true);
								}
								// In tutorial mode the calculator is also given the price of the
								// current order item to expect.
								calculator.setTutorialMode (isTutorial);
						if(isTutorial)
						{
							float currentItemPrice = customers[currentCustomer].order.items[currentItem].itemPrice;
							calculator.setCurrentItemPrice(customers[currentCustomer].order.items[currentItem].itemPrice);
							Debug.Log("Current item price is"+currentItemPrice);
						}
								calculator.setVisible (true);
				}	
		}
	    }
	/// <summary>
	/// Forwards to the calculator's 'enter the price' prompt.
	/// </summary>
	private void showEnterPriceDialog()
	{
		Debug.Log ("Inside show enter price");
		calculator.ShowEnterThePrice ();
	}
	                 
	/// <summary>
	/// Plays the unlock sound and grows the rack from scale 0 to scaleTo over 1 s. It also plays
	/// particles at the rack's position and rocks the rack between -10 and 10 degrees. After 2 s
	/// the rocking stops and the rotation returns to 0.
	/// </summary>
	IEnumerator showRackUnlockEffect(GameObject currentRack,float scaleTo) {
		GameObject.Find("Unlock_New_Rack").GetComponent<AudioSource>().Play();
		currentRack.transform.localScale = new Vector2(0,0);
		iTween.ScaleTo(currentRack, iTween.Hash("x",scaleTo,"y",scaleTo,"time",1f));
		GameObject.Find("unlockRackParticles").transform.position = currentRack.transform.position;
		showParticles (GameObject.Find ("unlockRackParticles"));
		// The tilt is set before RotateFrom, so the ping-pong loop swings between -10 and this
		// 10-degree angle.
		currentRack.transform.eulerAngles = new Vector3(0,0,10);
		showParticles (GameObject.Find ("unlockRackParticles"));
		iTween.RotateFrom(currentRack, iTween.Hash("z", -10, "speed", 215, "easeType", iTween.EaseType.linear , "loopType", iTween.LoopType.pingPong));
		// Scaled time, so a pause lengthens this wait.
		yield return new WaitForSeconds(2);
			showParticles (GameObject.Find ("unlockRackParticles"));
			iTween.Stop(currentRack);
			currentRack.transform.eulerAngles = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// Animates an upgrade. After 1 s, an image of the new line's first item (item + '_1', e.g.
	/// 'Male_Work_1') slides toward the rack while shrinking to nothing over 1.5 s. The rack sprite
	/// is then swapped to updatedRack and the unlock effect plays.
	/// </summary>
	IEnumerator showRackUpdateEffect(GameObject currentRack, string item, string updatedRack) {
		yield return new WaitForSeconds(1);
		GameObject newInventory = new GameObject ("newInventory");
		newInventory.AddComponent<Image>().sprite = spriteHandler.getSprite(item+"_1");
		newInventory.transform.localScale = new Vector3 (1.3f, 1.5f, 1.3f);
		newInventory.transform.position = new Vector2 (0, 0);
		iTween.MoveTo (newInventory, iTween.Hash ("x", currentRack.transform.position.x, "time", 1.5f));
		iTween.ScaleTo (newInventory, iTween.Hash ("x", 0f, "y", 0f, "time", 1.5f));
		yield return new WaitForSeconds(1.5f);
		currentRack.GetComponent<Image>().sprite = spriteHandler.getSprite(updatedRack);
		currentRack.GetComponent<Image>().SetNativeSize();
		// Both branches give 1, so every rack grows back to scale 1.
		float scaleTo = 1;
		if (currentRack.name == "Female_Shoes_Rack" || currentRack.name == "Male_Shoes_Rack") {
			scaleTo = 1.0f;
		}
		StartCoroutine(showRackUnlockEffect(currentRack, scaleTo));
	}
	
		/// <summary>
		/// Slides the door glass to x = -35 over 0.5 s.
		/// </summary>
		private void openDoor ()
		{
				iTween.MoveTo (GameObject.Find ("doorGlass"), iTween.Hash ("x", -35f, "time", 0.5f));
		}
		
		/// <summary>
		/// Resets the counter for the next customer, places the customer at the entrance and walks
		/// them in over 1 s. iTween then calls showPatienceBar on this object, which starts the
		/// order.
		/// </summary>
		private void moveCustomer ()
		{
			prerequistesOfMovingCustomer ();
				// Reads currentCustomer, so callers must update it first, as recieptGiven does.
				customers [currentCustomer].customerObject.transform.localPosition = new Vector3 (-342, 37, 0);
				iTween.MoveTo (customers [currentCustomer].customerObject, iTween.Hash ("x", -30f, "y", -58f, "easeType", iTween.EaseType.easeInBack, "time", 1f, "oncomplete", "showPatienceBar", "oncompletetarget", this.gameObject));
				iTween.ScaleTo (customers [currentCustomer].customerObject, iTween.Hash ("x", 1, "y", 1, "time", 1f, "easeType", iTween.EaseType.easeInBack));
		}
		
		/// <summary>
		/// Clears all per-customer payment state before the next customer walks in. That covers the
		/// GameManager payment counters, leftover notes under CashTransaction and Col_Return, the
		/// card machine, the bill slip, and the drawer and payment buttons.
		/// </summary>
		private void prerequistesOfMovingCustomer ()
		{			
				GameManager.Instance.isCustomerPmtReceived = false;
				GameManager.Instance.totalNotes = 0;
				GameManager.Instance.returnedNotes = 0;
				updateCustomerServedValue ();
				stopHandAssistance ();
				GameManager.Instance.isReturningBalance = false;
				// Starting x for laying out returned change; moneyPlaced adds 10 for each note.
				GameManager.Instance.xPosOfBalancePmt = GameObject.Find ("Col_billSlip").transform.position.x;
				// GetComponentsInChildren includes the parent's own Transform. IsChildOf is true
				// when t is the parent itself, so the parent is kept and only its descendants are
				// destroyed. Inactive descendants are not returned by this call and stay in place.
				Transform[] transforms = GameObject.Find ("CashTransaction").GetComponentsInChildren<Transform> ();
				foreach (Transform t in transforms) {
						if(!GameObject.Find ("CashTransaction").transform.IsChildOf(t.transform)){
								Destroy (t.gameObject);
						}
				}	
				Transform[] transforms1 = GameObject.Find ("Col_Return").GetComponentsInChildren<Transform> ();
				foreach (Transform t in transforms1) {
						if(!GameObject.Find ("Col_Return").transform.IsChildOf(t.transform)){
								Destroy (t.gameObject);
						}
				}
				// The card machine is reset only when it is owned.
				if (!PlayerPrefsX.GetBool ("CCMACHINE_LOCKED")) {
					ccMachine.GetComponent<CCMachineScript>().initializeCCMachine();	
				}
				 GameObject.Find ("Col_billSlip").GetComponent<Image>().enabled = false;
				cashierDrawer.GetComponent<Button>().enabled = false;
				GameObject.Find ("CardSlot").GetComponent<Animator>().enabled = false;
				GameObject.Find ("CardSlot").GetComponent<Image>().enabled = false;
				paymentBtn.GetComponent<Image>().enabled = false;
				paymentBtn.GetComponent<Button>().enabled = false;
				// The help desk stays off until showPatienceBar, so auto-serve cannot run while
				// the customer is still walking in.
				GameObject.Find("helpDesk").GetComponent<Button>().enabled = false;
		}
		
		
		
		/// <summary>
		/// iTween arrival callback. Starts the patience bar, puts out the first item, places the
		/// pointing hand and shows whichever dialogs this customer triggers.
		/// </summary>
		private void showPatienceBar ()
		{
			
				GameObject.Find("helpDesk").GetComponent<Button>().enabled = true;
				customers [currentCustomer].resetPatienceBar (true);					
				showNextItem();
				// orderItem has an Image only when its rack is unlocked; otherwise showNextItem
				// leaves a bare GameObject and this block is skipped.
				if((currentLevel == 1||GameManager.Instance.isHandAssistanceActivated) && orderItem.GetComponent<Image>() != null)
				{
					// Casual items use showHandAssistance2, which puts the hand 50 above the item
					// instead of 25 below. This replaces the position set inside showNextItem.
					if (orderItem.GetComponent<Image>().sprite.name == "Male_Casual_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_4"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_4") {
						Debug.Log("wowwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwww");
						this.showHandAssistance2 (orderItem);
					} else {
						this.showHandAssistance (orderItem);
					}
					GameObject.Find ("PatienceBar").GetComponent<Button>().enabled = true;
					customers [currentCustomer].resetPatienceBar (true);
				}
				// The last resetPatienceBar call decides the bar's mode: false in the tutorial,
				// true otherwise.
				if(!isTutorial)
				{
					GameObject.Find("helpDesk").GetComponent<Button>().enabled = true;
					customers [currentCustomer].resetPatienceBar (true);					
				}else{
						playTutorial ();
						customers [currentCustomer].resetPatienceBar (false);
				}
			// The first customer gets the day's objective dialog, whose text comes from
			// getCurrentLevelObjective.
			if(currentCustomer == 0)
				{
					GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog(DialogScript.DialogType.DailyObjectiveDialog);
			}else{
				if (currentLevel == 4 && !autoServDialogShown) {
						GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog
								(DialogScript.DialogType.AutoServeEarnedDialog);
						autoServDialogShown = true;
				}
			
				// Later customers alternate between the scanner offer and the card-machine offer
				// using GameManager.lastPowerupDialog, which flips even when no dialog appears.
				// The scanner offer needs the scanner locked and at least 3000 saved coins; the
				// card machine needs 5000. Any other value of lastPowerupDialog shows nothing.
				if (!autoServDialogShown && !isPowerUpDialogShown) {
					if (GameManager.Instance.lastPowerupDialog == "CCMachineObj") {
						GameManager.Instance.lastPowerupDialog = "OBJECT_SCANNER";
						if (PlayerPrefsX.GetBool("SCANNER_LOCKED")
								&& PlayerPrefs.GetInt("COINS_EARNED") >= 3000) {
							isPowerUpDialogShown = true;
							GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog
									(DialogScript.DialogType.UnlockScannerDialog);
						}
					} else if (GameManager.Instance.lastPowerupDialog == "OBJECT_SCANNER") {
						GameManager.Instance.lastPowerupDialog = "CCMachineObj";
						if (PlayerPrefsX.GetBool("CCMACHINE_LOCKED")
								&& PlayerPrefs.GetInt("COINS_EARNED") >= 5000) {
							isPowerUpDialogShown = true;
							GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog
									(DialogScript.DialogType.UnlockCCMachineDialog);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Moves the tutorial overlay to the centre of its parent.
		/// </summary>
		private void playTutorial ()
		{
				GameObject.Find("tutorialBG").transform.localPosition = new Vector2(0,0);
		}
		
	private void setDialogsSortingLayer(GameObject obj)
	{
	}
	
	/// <summary>
	/// Hides the day number image.
	/// </summary>
	private void hideDayDialog()
	{
		dayNumImg.SetActive (false);
	}
	
	/// <summary>
	/// Shows customers served out of the total. It runs before each arrival with the zero-based
	/// index, so the second customer of a 3-customer level shows '1/3'.
	/// </summary>
	private void updateCustomerServedValue ()
		{
				GameObject.Find ("CharactersCount").GetComponent<Text>().text = currentCustomer + "/" + levels [currentLevel - 1].totalCustomers;	
		}
		
		/// <summary>
		/// Creates the GameObject for customers[currentCustomer].order.items[currentItem] and shows
		/// it, still invisible, at its rack's '_Rack_Pos' object so the player can press it. The
		/// price tag and its text move onto it, hidden.
		/// </summary>
		private void showNextItem ()
		{		
				// The scanner stays off until the item reaches the table.
				if (!PlayerPrefsX.GetBool("SCANNER_LOCKED")) {
					scanner.GetComponent<ScannerScript>().enableScanner(false);
				}
				customers [currentCustomer].showNextItem ();
				orderItemStatus = OrderItemStatus.onRack;
				orderItem = new GameObject ("orderItem");
				// The hand goes under MainRack, the same parent the new item gets, so the hand's
				// local offsets are relative to the item.
				GameObject.Find ("Pointinghand").transform.parent = GameObject.Find ("MainRack").transform;
				// An item from a locked rack gets no Image or Button, so it cannot be pressed.
				if (isRackUnlocked ()) {
					Image orderItemImg = orderItem.AddComponent<Image>();
					orderItemImg.transform.parent = GameObject.Find ("MainRack").transform;
					spriteHandler.setTexturePath ("Gameplay");
					orderItemStatus = OrderItemStatus.onRack;
					iTween.MoveTo (GameObject.Find ("btnLeft"), iTween.Hash ("y", -37f, "delay", .1f, "Time", .4f, "easetype", iTween.EaseType.linear));
					iTween.MoveTo (GameObject.Find ("btnRight"), iTween.Hash ("y", -37f, "delay", .1f, "Time", .4f, "easetype", iTween.EaseType.linear));
					// The sprite is loaded by the item's itemImage name from the 'Gameplay'
					// texture path.
					orderItem.GetComponent<Image>().sprite = spriteHandler.getSprite (customers [currentCustomer].order.items [currentItem].itemImage);
					orderItem.GetComponent<Image>().SetNativeSize ();
					Debug.Log(customers [currentCustomer].order.items [currentItem].parentRackForImg +"_Rack");
					// Looks up '<parentRackForImg>_Rack_Pos'. For example, Female_Style_2 has
					// parentRackForImg Female_Casual and is placed at 'Female_Casual_Rack_Pos'.
					orderItem.GetComponent<Image>().transform.position = new Vector2 (GameObject.Find (customers [currentCustomer].order.items [currentItem].parentRackForImg +"_Rack_Pos").transform.position.x , 
																			GameObject.Find (customers [currentCustomer].order.items [currentItem].parentRackForImg +"_Rack_Pos").transform.position.y);
					// Alpha 0 keeps the item invisible on the rack; orderItemPressed sets it back
					// to 1.
					orderItem.GetComponent<Image>().color = new Color (1f, 1f, 1f, 0f);
					Debug.Log ("Image Name " + orderItem.GetComponent<Image>().sprite.name);
					// Casual, formal, shoes and wedding sprites are all stretched to (1.8, 0.75).
					// Style, work and walk sprites keep the native size set above.
					if (orderItem.GetComponent<Image>().sprite.name == "Male_Casual_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_2" 
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_4")
					{
						orderItemImg.transform.localScale = new Vector3(1.8f, 0.75f, 2);
					}
					if (orderItem.GetComponent<Image>().sprite.name == "Female_Casual_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_4") 
					{
						orderItemImg.transform.localScale = new Vector3(1.8f, 0.75f, 2);
					}
					if (orderItem.GetComponent<Image>().sprite.name == "Male_Formal_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Formal_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Formal_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Formal_4") 
					{
						orderItemImg.transform.localScale = new Vector3(1.8f, 0.75f, 2);
					}
					if (orderItem.GetComponent<Image>().sprite.name == "Female_Formal_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Formal_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Formal_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Formal_4") 
					{
						orderItemImg.transform.localScale = new Vector3(1.8f, 0.75f, 2);
					}
					if (orderItem.GetComponent<Image>().sprite.name == "Female_Shoes_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Shoes_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Shoes_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Shoes_4") 
					{
						orderItemImg.transform.localScale = new Vector3(1.8f, 0.75f, 2);
					}
					if (orderItem.GetComponent<Image>().sprite.name == "Male_Shoes_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Shoes_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Shoes_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Shoes_4") 
					{
						orderItemImg.transform.localScale = new Vector3(1.8f, 0.75f, 2);
					}
					if (orderItem.GetComponent<Image>().sprite.name == "Female_Wedding_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Wedding_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Wedding_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Wedding_4") 
					{
						orderItemImg.transform.localScale = new Vector3(1.8f, 0.75f, 2);
					}
					if (orderItem.GetComponent<Image>().sprite.name == "Male_Wedding_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Wedding_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Wedding_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Wedding_4") 
					{
						orderItemImg.transform.localScale = new Vector3(1.8f, 0.75f, 2);
					}
					// Every press goes to orderItemPressed, which acts on the current
					// orderItemStatus.
					orderItem.AddComponent<Button> ();
					orderItem.GetComponent<Button>().onClick.AddListener (orderItemPressed);	
					if (currentLevel == 1||GameManager.Instance.isHandAssistanceActivated) {
						showHandAssistance (orderItem);
					}
				}			
				GameObject.Find ("PriceTag").GetComponent<Image>().enabled = false;
				GameObject.Find ("price").GetComponent<Text>().enabled = false;
				// The shared PriceTag object becomes a child of the item and moves with it. Code
				// that destroys orderItem moves the tag away first, as automaticallyDealCustomer
				// and timerFinished do.
				GameObject.Find ("PriceTag").transform.parent = orderItem.transform;
				GameObject.Find ("PriceTag").transform.localPosition = new Vector2 (80, 53);
				GameObject.Find ("PriceTag").transform.localScale = new Vector3 (1, 1, 1);
				// The text comes from float.ToString; for example, 149.5 shows as '149.5'.
				GameObject.Find ("price").GetComponent<Text>().text = customers [currentCustomer].order.items [currentItem].itemPrice.ToString ();
				customerArrivedNextItemCreated = true;
			
		}	
		
		private void CreditCardPressed ()
		{
		}
		
		/// <summary>
		/// The item's button handler. The first press (onRack) moves the item to the table and
		/// enables the pricing tools; a press while onTable does nothing; a press once readyToPack
		/// bags it. itemScanned and correctPriceEntered set readyToPack.
		/// </summary>
		private void orderItemPressed ()
		{
				UnityEngine.GameObject.Find ("Tapping_On_Order_Item").GetComponent<AudioSource>().Play ();
				Debug.Log ("************Order item pressed");
				stopHandAssistance ();
				if (orderItemStatus == OrderItemStatus.onRack) {
						orderItemStatus = OrderItemStatus.onTable;
						// Reparenting to Gameplay before the local move makes (-55, -179) a
						// position in Gameplay space.
						orderItem.transform.parent = GameObject.Find ("Gameplay").transform;
						orderItem.GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f);
						GameObject.Find ("Pointinghand").transform.parent = GameObject.Find ("Gameplay").transform;
						iTween.MoveTo (orderItem, iTween.Hash ("x", -55.0f, "y", -179f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.easeInBack));
						iTween.MoveTo (GameObject.Find ("btnLeft"), iTween.Hash ("y", -150f, "delay", 0.1f, "Time", 0.4f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo (GameObject.Find ("btnRight"), iTween.Hash ("y", -150f, "delay", 0.1f, "Time", 0.4f, "easetype", iTween.EaseType.linear));
						UnityEngine.GameObject.Find ("Adjust_Item_On_Table").GetComponent<AudioSource>().Play ();
						GameObject.Find ("PriceTag").GetComponent<Image>().enabled = true;
						GameObject.Find ("price").GetComponent<Text>().enabled = true;
						//Animation on release of item on table
						orderItem.transform.localScale = new Vector2 (0.2f, 0.2f);
						// The item starts at 0.2 and grows to 0.75 in 0.2 s, so it appears to drop
						// onto the table.
						iTween.ScaleTo (orderItem, iTween.Hash ("x", 0.75f, "y", 0.75f, "time", 0.2f));
						UnityEngine.GameObject.Find ("particlesSparkle").GetComponent<AudioSource>().Play ();
						showParticles (GameObject.Find ("ItemPlaceParticles"));
						calculator.enableCalculator (true);
						if (!PlayerPrefsX.GetBool("SCANNER_LOCKED")) {
							scanner.GetComponent<ScannerScript>().enableScanner (true);
						}
						// In tutorial mode the calculator is given the price to expect.
						calculator.setTutorialMode (isTutorial);
						if(isTutorial)
						{
							float currentItemPrice = customers[currentCustomer].order.items[currentItem].itemPrice;
							calculator.setCurrentItemPrice(customers[currentCustomer].order.items[currentItem].itemPrice);
							Debug.Log("Current item price is"+currentItemPrice);
						}
						calculator.setVisible (true);
				} else if (orderItemStatus == OrderItemStatus.readyToPack) {
						// Marked Packed at once, so a second quick press cannot start another bag
						// animation.
						orderItemStatus = OrderItemStatus.Packed;
						GameManager.Instance.isItemValueEntered = false;
						UnityEngine.GameObject.Find ("Adjust_Item_On_Table").GetComponent<AudioSource>().Play ();
						GameObject.Find ("PriceTag").GetComponent<Image>().enabled = false;
						GameObject.Find ("price").GetComponent<Text>().enabled = false;
						// The tag leaves the item before the item shrinks into the bag. When the
						// move ends, iTween calls hideOrderItem, which goes on to itemPacked.
						GameObject.Find ("PriceTag").transform.parent = GameObject.Find ("Racks").transform;
						// Play animation on packing.
						iTween.MoveTo (orderItem, iTween.Hash ("position", GameObject.Find ("bag").transform.localPosition, "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "hideOrderItem", "oncompletetarget", this.gameObject));
						iTween.ScaleTo (orderItem, iTween.Hash ("x", 0.3f, "y", 0.3f, "time", 0.5f, "easeType", iTween.EaseType.easeInBack));
				}
		}
		
		/// <summary>
		/// Packs the current item after a topping animation. The rack buttons return, CakeTopping
		/// drops, and 1.1 s later the item moves to the bag and hideOrderItem runs as for a normal
		/// pack. orderItemStatus is left unchanged.
		/// </summary>
		public void InCaseOfCake() {
			GameManager.Instance.isItemValueEntered = false;
			iTween.MoveTo (GameObject.Find ("btnLeft"), iTween.Hash ("y", -37f, "delay", 0.1f, "Time", 0.4f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("btnRight"), iTween.Hash ("y", -37f, "delay", 0.1f, "Time", 0.4f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("CakeTopping"), iTween.Hash ("x", 0f, "y", 819f, "Time", 1.0f, "easetype", iTween.EaseType.easeInElastic));
			iTween.MoveTo (orderItem, iTween.Hash ("position", GameObject.Find ("bag").transform.localPosition, "delay", 1.1f, "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "hideOrderItem", "oncompletetarget", this.gameObject));

		
	}
	
		/// <summary>
		/// The item is only hidden, not destroyed; showNextItem creates a fresh GameObject for the
		/// next item.
		/// </summary>
		private void hideOrderItem ()
		{
				orderItem.GetComponent<Image>().enabled = false;
				itemPacked ();
		}
		
		//------------Racks stuff------------
		private bool isRackUnlocked ()
		{
				// Returns false when the current item's name contains the name of a locked line.
				// string.Contains is case-sensitive, so 'Female_Formal_1' does not match
				// 'Male_Formal'. Casual items have no lock check and are always available.
				string itemName = customers [currentCustomer].order.items [currentItem].itemName;
				int itemUnderScorePos = itemName.IndexOf ("_");
		
				if ((itemName.Contains ("Male_Formal") && PlayerPrefsX.GetBool("PREF_MALEFORMAL_RACK_LOCKED"))
						|| (itemName.Contains ("Female_Formal") && PlayerPrefsX.GetBool("PREF_FEMALEFORMAL_RACK_LOCKED"))
						|| (itemName.Contains ("Female_Shoes") && PlayerPrefsX.GetBool("PREF_FEMALESHOES_RACK_LOCKED"))
						|| (itemName.Contains ("Female_Style") && PlayerPrefsX.GetBool("PREF_FEMALESTYLE_RACK_LOCKED"))
						|| (itemName.Contains ("Male_Shoes") && PlayerPrefsX.GetBool("PREF_MALESHOES_RACK_LOCKED"))
						|| (itemName.Contains ("Male_Style") && PlayerPrefsX.GetBool("PREF_MALESTYLE_RACK_LOCKED")) 
						|| (itemName.Contains ("Female_Work") && PlayerPrefsX.GetBool("PREF_FEMALEWORK_RACK_LOCKED")) 
						|| (itemName.Contains ("Male_Work") && PlayerPrefsX.GetBool("PREF_MALEWORK_RACK_LOCKED")) 
						|| (itemName.Contains ("Female_Walk") && PlayerPrefsX.GetBool("PREF_FEMALEWALK_RACK_LOCKED")) 
						|| (itemName.Contains ("Male_Walk") && PlayerPrefsX.GetBool("PREF_MALEWALK_RACK_LOCKED")) 
						|| (itemName.Contains ("Female_Wedding") && PlayerPrefsX.GetBool("PREF_FEMALEWEDDING_RACK_LOCKED")) 
						|| (itemName.Contains ("Male_Wedding") && PlayerPrefsX.GetBool("PREF_MALEWEDDING_RACK_LOCKED"))) {
						return false;
				}
				return true;
		}
		
		//------Interface function for other classes methods------------
		
		public float getCurrentItemPrice ()
		{
				// Price of the item at currentItem; valid only while that index is still inside
				// the current order.
				return customers [currentCustomer].order.items [currentItem].itemPrice;
		}
		
		public GameObject getCurrentItem ()
		{
				// The GameObject made by the most recent showNextItem call.
				return orderItem;
		}
		
		public int getCurrentLevel ()
		{
				return currentLevel;
		}
		
		public CustomerBO getCurrentCustomer ()
		{
				return customers [currentCustomer];
		}
		
		public int getCurrentCustomerNumber ()
		{
				return currentCustomer;
		}
		
		public void setCurrentCustomerNumber (int c)
		{
				currentCustomer = c;
		}
		
		public bool isMoreCustomerExist ()
		{
				// True while another customer follows the current one. With 3 customers it is true
				// at index 0 and 1, and false at 2.
				if (levels [currentLevel - 1].totalCustomers > (currentCustomer + 1)) {
						return true;
				} else {
						return false;			
				}
		}
		
		/// <summary>
		/// Moves on to the next item of the order, or, once all are packed, shows the payment
		/// button for the customer's payment mode.
		/// </summary>
		public void itemPacked ()
		{
				// Incremented first, so the length check below compares the order size against the
				// next item's index.
				currentItem ++;
				calculator.enableCalculator (false);
				UnityEngine.GameObject.Find ("particlesSparkle").GetComponent<AudioSource>().Play ();
				showParticles (GameObject.Find ("bagParticles"));
				if (!PlayerPrefsX.GetBool("SCANNER_LOCKED")) {
					scanner.GetComponent<ScannerScript>().enableScanner (false);
				}
				// For example, with 3 items: after the first pack currentItem is 1 and 3 > 1 shows
				// the next item; after the third it is 3 and payment begins.
				if (customers [currentCustomer].order.items.Length > currentItem) {
						isOrderItemOnTable = false;
						calculator.setVisible (false);
						// Unlike showPatienceBar, the pointing hand below is placed without
						// checking the level or the hand-assistance setting.
						showNextItem ();
					//Here we had to show pointing hand.
					if (orderItem.GetComponent<Image>() != null)
					if (orderItem.GetComponent<Image>().sprite.name == "Male_Casual_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Male_Casual_4"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_1"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_2"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_3"
							|| orderItem.GetComponent<Image>().sprite.name == "Female_Casual_4") {
						Debug.Log("wowwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwww");
						this.showHandAssistance2 (orderItem);
					} else {
						this.showHandAssistance (orderItem);
					}
				} else {
						// Order packed now POS
						customers [currentCustomer].showOrderBubble (false);
						// Card payers fall back to cash when the card machine is locked. The
						// change is stored on the customer, so recieptGiven later takes the cash
						// branch too.
						PaymentMode paymentMode = customers [currentCustomer].paymentMode;
						if (paymentMode == PaymentMode.Cash) {
								paymentBtn.GetComponent<Image>().sprite = spriteHandler.getSprite ("hand_money");
						} else if (paymentMode == PaymentMode.Card) {
								if (PlayerPrefsX.GetBool("CCMACHINE_LOCKED")) {
										customers [currentCustomer].paymentMode = PaymentMode.Cash;
										paymentBtn.GetComponent<Image>().sprite = spriteHandler.getSprite ("hand_money");
								} else {
										paymentBtn.GetComponent<Image>().sprite = spriteHandler.getSprite ("CARD");
								}
						}
						paymentBtn.GetComponent<Image>().SetNativeSize ();
						paymentBtn.GetComponent<Image>().enabled = true;
						iTween.MoveTo (GameObject.Find ("btnLeft"), iTween.Hash ("y", -150f, "delay", 0.1f, "Time", 0.4f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo (GameObject.Find ("btnRight"), iTween.Hash ("y", -150f, "delay", 0.1f, "Time", 0.4f, "easetype", iTween.EaseType.linear));
						// Placed at a fixed spot over the counter. showHandAssistance has a
						// special offset for an object named paymentBtn.
						paymentBtn.transform.localPosition = new Vector2 (-50f, 38f);
						paymentBtn.GetComponent<Button>().enabled = true;
						paymentBtn.GetComponent<Button>().interactable = true;
						if (currentLevel == 1||GameManager.Instance.isHandAssistanceActivated) {
								GameObject.Find ("Pointinghand").transform.localPosition = new Vector2 (0, 0);
								GameObject.Find ("Pointinghand").GetComponent<Image>().enabled = true;
								GameObject.Find ("Pointinghand").GetComponent<Animator>().enabled = true;
						}
				}
		}
		
	/// <summary>
	/// Called once the receipt has been given to the customer.
	/// </summary>
		public void recieptGiven ()
		{
				// Card payments use the POS slip found by name; slip stays null when no such
				// object exists.
				GameObject slip = null;

				UnityEngine.GameObject.Find ("Achievment_Earned").GetComponent<AudioSource>().Play ();
				if (GameObject.Find ("POSbillSlip") != null) {
						slip = GameObject.Find ("POSbillSlip");
				} 
				bool isScore = false;
				calculator.setVisible (false);
				customers [currentCustomer].startPatienceBar (false);
			// Scoring depends on remaining patience. On levels 1-3, every customer earns 500
			// coins, plus a 10 bonus and the score effect only if patience is left. On later
			// levels, above 20 earns 500 and a 10 bonus, above 0 up to 20 earns 250 and 5, and 0
			// or less earns nothing. For example, level 6 with 12 left earns 250 coins and a 5
			// bonus.
			if (currentLevel <= 3 && customers [currentCustomer].getPatienceTime () > 0)
				{
						// coinsCounter animates the display and writes the new total to
						// GameManager.coinsEarned when it finishes.
						StartCoroutine( coinsCounter (GameManager.Instance.coinsEarned, 500));
						coinsEarnedInLevel += 500;			
						bonus += 10;
						isScore = true;
				}
				else if(currentLevel <= 3 && customers [currentCustomer].getPatienceTime () <= 0)
			{
				coinsEarnedInLevel += 500;
				bonus = bonus;
				StartCoroutine( coinsCounter (GameManager.Instance.coinsEarned,500));
			} else if (customers [currentCustomer].getPatienceTime () > 20) {
						isScore = true;				
						coinsEarnedInLevel += 500;			
						bonus += 10;
						StartCoroutine( coinsCounter (GameManager.Instance.coinsEarned,500));
				} else if (customers [currentCustomer].getPatienceTime () > 0) {
						isScore = true;
						bonus += 5;
						coinsEarnedInLevel += 250;
						StartCoroutine (coinsCounter(GameManager.Instance.coinsEarned , 250));
				}

				// Any customer leaving with patience left is shown happy, including auto-served
				// ones.
				if (customers [currentCustomer].getPatienceTime () > 0) {
						customers [currentCustomer].patienceLevelChanged ("CUSTOMER_EXP_HAPPY");
				}
				if (isScore) {
						GameObject.Find ("Point_Added").GetComponent<AudioSource>().Play ();
						GameObject coinsParticle = GameObject.Find("CoinsParticles");
						coinsParticle.transform.position = customers[currentCustomer].customerObject.transform.position;
						showParticles(coinsParticle);
				}
		
				calculator.initializeCalculator ();
				GameObject.Find ("Col_Return").GetComponent<Image>().enabled = false;
				GameObject.Find ("AngrySmoke").GetComponent<ParticleSystem>().Stop();
				// Stops tweens on the face before the customer slides off toward x = 900.
				iTween.Stop (customers [currentCustomer].customerFace);
				iTween.MoveTo (customers [currentCustomer].customerObject, iTween.Hash ("x", 900, "easeType", iTween.EaseType.easeInBack, "time", 1.5f, "oncomplete", "", "oncompletetarget", this.gameObject));
				showParticles (GameObject.Find ("MovementSpark"));
				showParticles (GameObject.Find ("Hit"));
				stopHandAssistance ();
		// Same test as isMoreCustomerExist.
		if (levels [currentLevel - 1].totalCustomers > (currentCustomer + 1)) {
						isOrderItemOnTable = false;
						// The next customer starts at their first item.
						currentItem = 0;			
						PaymentMode paymentMode = customers [currentCustomer].paymentMode;
						if (paymentMode == PaymentMode.Cash) {
						// Cash slips are blanked. Card slips go back under the card machine, which
						// slides down and is reset.
						cashierBillSlip.GetComponent<Image>().sprite = spriteHandler.getSprite ("empty");
								cashierBillSlip.GetComponent<Animator>().enabled = false;
						} else if (paymentMode == PaymentMode.Card) {
								slip.GetComponent<Animator>().enabled = false;
								slip.GetComponent<Image>().sprite = spriteHandler.getSprite ("empty");
								paymentBtn.transform.parent = GameObject.Find ("Gameplay").transform;
								iTween.MoveTo (ccMachine, iTween.Hash ("y", -190f, "time", 0.5f, "isLocal", true, "easeType", iTween.EaseType.easeInOutBack));
								ccMachine.SendMessage ("initializeCCMachine");
								slip.transform.parent = ccMachine.transform;
						}
						// currentCustomer must advance before moveCustomer, which reads it.
						currentCustomer++;
						moveCustomer ();
				} else {
						// Last customer: clears leftover notes the same way
						// prerequistesOfMovingCustomer does, resets the slip and finishes the
						// level.
						Transform[] transforms1 = GameObject.Find ("Col_Return").GetComponentsInChildren<Transform> ();
						foreach (Transform t in transforms1) {
								if(!GameObject.Find ("Col_Return").transform.IsChildOf(t.transform)){
										Destroy (t.gameObject);
								}
						}
						Transform[] transforms = GameObject.Find ("CashTransaction").GetComponentsInChildren<Transform> ();
						foreach (Transform t in transforms) {
								if(!GameObject.Find ("CashTransaction").transform.IsChildOf(t.transform)){
										Destroy (t.gameObject);
								}
						}
						PaymentMode paymentMode = customers [currentCustomer].paymentMode;
						if (paymentMode == PaymentMode.Cash) {
								cashierBillSlip.GetComponent<Image>().sprite = spriteHandler.getSprite ("empty");
						} else if (paymentMode == PaymentMode.Card) {
								slip.transform.parent = ccMachine.transform;
								slip.GetComponent<Animator>().enabled = false;
								slip.GetComponent<Image>().sprite = spriteHandler.getSprite ("empty");
								paymentBtn.transform.parent = GameObject.Find ("Gameplay").transform;
								iTween.MoveTo (ccMachine, iTween.Hash ("y", -190f, "time", 0.5f, "isLocal", true, "easeType", iTween.EaseType.easeInOutBack));
								ccMachine.SendMessage ("initializeCCMachine");
						}
				StartCoroutine(showSuccessDialog());
		}	
	}
	
	/// <summary>
	/// Counts the displayed total up in steps of 5, one step per 0.01 s or at least one frame,
	/// restarting itself until earnedNow is reached. From 1200 earning 500 it shows 1205, 1210, …
	/// 1700 over 100 steps, then sets coinsEarned to 1700, resets localCoinCounter and pulses the
	/// text.
	/// </summary>
	IEnumerator coinsCounter (int previouslyEarned , int earnedNow)
	{
		yield return new WaitForSeconds(0.01f);
		if (localCoinCounter < earnedNow) {
			localCoinCounter += 5;
			coinsCountText.GetComponent<Text> ().text = (previouslyEarned + localCoinCounter) +"";
			StartCoroutine (coinsCounter (previouslyEarned , earnedNow));
				
		} else {
			localCoinCounter = 0;
			// previouslyEarned was captured when counting began, so the total written here does
			// not include changes made to coinsEarned during the count.
			GameManager.Instance.coinsEarned = previouslyEarned + earnedNow; 
			StartCoroutine (showCoinsCountScaleEffect ());
		}
		}		
	                      
	/// <summary>
	/// Coins from this level's customers, without the bonus.
	/// </summary>
	public int getCoinsEarned ()
	{
				return coinsEarnedInLevel;
		}
	
	/// <summary>
	/// Bonus collected this level; showSuccessDialog adds it to the saved coin total.
	/// </summary>
	public int getCoinsBonus ()
	{
				return bonus;
		}

	/// <summary>
	/// Total before this level. For example, coinsEarned 1700 minus 500 earned gives 1200. Before a
	/// count-up finishes, coinsEarned still holds the old total, so the result is lower.
	/// </summary>
	public int getPreviouslyEarnedCoins ()
	{
		Debug.Log ("Previous coins ****"+(GameManager.Instance.coinsEarned - coinsEarnedInLevel));
		return GameManager.Instance.coinsEarned - coinsEarnedInLevel;
	}		
	
	/// <summary>
	/// Ends the level: leaves tutorial mode, saves the totals, shows the level-complete dialog and
	/// then advances the level.
	/// </summary>
	IEnumerator showSuccessDialog ()
		{	
                if(isTutorial)
                {
                isTutorial = false;
                Destroy (GameObject.Find ("tutorialBG"));
                }			
				// This two-second wait, and then the wait for a count-up still running at a low frame
				// rate, let the coin count-up finish writing coinsEarned before it is saved below.
				yield return new WaitForSeconds (2);
				while (localCoinCounter > 0) yield return null;
				if(currentLevel <= TOTAL_LEVELS)
				{
				// The bonus is added only in this saved value; GameManager.coinsEarned stays
				// without it.
				PlayerPrefs.SetInt ("COINS_EARNED", GameManager.Instance.coinsEarned + bonus);
				PlayerPrefs.SetInt ("AUTOSERV_QTY", GameManager.Instance.autoServe);
				PlayerPrefs.SetInt ("RELAX_QTY",GameManager.Instance.relaxAvailable);
				}
				GameObject.Find("gameplay_level_complete").GetComponent<AudioSource>().Play();
				GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog(DialogScript.DialogType.LevelCompleteDialog);
		GameObject.Find ("LevelCompleteParticles").GetComponent<ParticleSystem>().Play();
		// Sorting order 20 draws the particles above sprites with a lower order.
		GameObject.Find ("LevelCompleteParticles").GetComponent<Renderer> ().sortingOrder = TOTAL_LEVELS;
		yield return new WaitForSeconds (0.3f);
				isLevelCompleted = true;
		// Runs after the dialog appears. From here on currentLevel is the next level, unless this
		// was the last one.
		UpdateLevel (true);		
		}
	
	/// <summary>
	/// Saves the counts without any bonus and shows the game-over dialog. 0.3 s of scaled time
	/// later it disables the side buttons.
	/// </summary>
	public IEnumerator showGameOverDialog ()
	{
		PlayerPrefs.SetInt ("COINS_EARNED", GameManager.Instance.coinsEarned);
		PlayerPrefs.SetInt ("AUTOSERV_QTY", GameManager.Instance.autoServe);
		PlayerPrefs.SetInt ("RELAX_QTY",GameManager.Instance.relaxAvailable);
		UnityEngine.GameObject.Find ("gameplay_level_fail").GetComponent<AudioSource>().Play ();
		GameObject.Find("GameDialog").GetComponent<DialogScript>().showDialog(DialogScript.DialogType.GameOverDialog);
		yield return new WaitForSeconds (0.3f);
		enableGamePlayBtns (false);
	}
		
		/// <summary>
		/// Opens the store's power-up section when the card machine is not owned yet; otherwise
		/// nothing happens.
		/// </summary>
		private void POSBtnPressed ()
		{
				Debug.Log ("Pos btn pressed");
				if (PlayerPrefsX.GetBool("CCMACHINE_LOCKED")) {
						goToStoreFromPowerUp ();
				}
		}
		
		/// <summary>
		/// With true and a level below 20, advances both currentLevel and GameManager.selectedLevel
		/// by one and saves CURRENT_LEVEL. With false it does nothing.
		/// </summary>
		private void UpdateLevel (bool isLevelUpdate)
		{
				if (isLevelUpdate && !isLastLevel ()) {
						currentLevel++;
						GameManager.Instance.selectedLevel++;
						setLevelPreference ();
				}
		}
	
	/// <summary>
	/// The level was already advanced by showSuccessDialog, so this only records where the player
	/// came from and opens the store.
	/// </summary>
	public void NextLevel ()
	{
		GameManager.Instance.comingFromScene = GameManager.SceneName.Gameplay;
		Application.LoadLevel ((int)Scene.ScenesName.Store);	
	}	
		
	/// <summary>
	/// Saves currentLevel under CURRENT_LEVEL.
	/// </summary>
	private void setLevelPreference ()
		{
				PlayerPrefs.SetInt ("CURRENT_LEVEL", currentLevel);
		}
	
	/// <summary>
	/// timeScale persists across scene loads and pausing sets it to 0, so it is restored before
	/// leaving.
	/// </summary>
	public void mainMenuOnly() {
		GameManager.Instance.comingFromScene = GameManager.SceneName.Gameplay;
		setLevelPreference ();
		Time.timeScale = 1;
		Application.LoadLevel ((int)Scene.ScenesName.MainMenu);
	}
	
	/// <summary>
	/// Restores timeScale for the same reason as mainMenuOnly before opening level selection.
	/// </summary>
	public void goToLevelSelection ()
		{
				GameManager.Instance.comingFromScene = GameManager.SceneName.Gameplay;
				setLevelPreference ();
				Time.timeScale = 1;
				Application.LoadLevel ((int)Scene.ScenesName.LevelSelection);		
		}

		/// <summary>
		/// UpdateLevel(false) leaves the level unchanged; the reloaded gameplay scene reads
		/// GameManager.selectedLevel in initializeGameLogic.
		/// </summary>
		public void replayOnly() {
				GameManager.Instance.comingFromScene = GameManager.SceneName.Gameplay;
		UpdateLevel (false);
		setLevelPreference ();
		Application.LoadLevel ((int)Scene.ScenesName.Gameplay);
		}

		/// <summary>
		/// Stops the 'GP' music, shows the pause dialog and freezes time through
		/// enableGameplay(false).
		/// </summary>
		public void PauseBtnPressed ()
		{
			UnityEngine.GameObject.Find ("GP").GetComponent<AudioSource>().Stop ();
				GameObject.Find ("GameDialog").GetComponent<DialogScript>().showDialog(DialogScript.DialogType.PauseDialog);
				enableGameplay (false);
		}
		
		public void resumeGame ()
		{
			// Restarts the 'GP' music and undoes the pause through enableGameplay(true).
			UnityEngine.GameObject.Find ("GP").GetComponent<AudioSource>().Play ();
				enableGameplay (true);
		}
		
		/// <summary>
		/// Handler for a completed rewarded video. It unsubscribes itself first, so each
		/// subscription made by rewardedVideo pays out once. It then moves the dialog off to x =
		/// -1600, resumes play, refills patience and adds 100 coins.
		/// </summary>
		public void resumeAfterRewardedAd ()
		{
			ConsoliAds.onRewardedVideoAdCompletedEvent -= resumeAfterRewardedAd;
			GameObject.Find ("GameDialog").transform.localPosition = new Vector2 (-1600f, 0f);
			UnityEngine.GameObject.Find ("GP").GetComponent<AudioSource>().Play ();
				enableGameplay (true);
				customers [currentCustomer].resetPatienceBar (true);
				GameManager.Instance.coinsEarned += 100;
				// The in-memory total and the saved value are both raised by 100, because they are
				// stored separately.
				PlayerPrefs.SetInt ("COINS_EARNED", PlayerPrefs.GetInt ("COINS_EARNED") + 100);
		}
		
		private void printPreferences ()
		{
		}
		
		/// <summary>
		/// Each store entry records the reason for opening the store in comingFromScene before
		/// loading it.
		/// </summary>
		public void goToStoreFromUpgrade ()
		{
				GameManager.Instance.comingFromScene = GameManager.SceneName.Upgrade;
				Application.LoadLevel ((int)Scene.ScenesName.Store);
		}
		
		public void goToStoreFromPowerUp ()
		{
				GameManager.Instance.comingFromScene = GameManager.SceneName.PowerUp;
				Application.LoadLevel ((int)Scene.ScenesName.Store);
		}
		
		public void goToStoreFromSpecial ()
		{
				GameManager.Instance.comingFromScene = GameManager.SceneName.Special;
				Application.LoadLevel ((int)Scene.ScenesName.Store);
		}
		
		/// <summary>
		/// Opens the cash drawer: hides the hand, slides the cash tray up to y = -186 and disables
		/// the drawer button so it cannot be pressed twice.
		/// </summary>
		public void cashierDrawerPressed ()
		{				
				GameObject.Find ("Pointinghand").GetComponent<Image>().enabled = false;
				GameObject.Find ("Pointinghand").GetComponent<Animator>().enabled = false;
				GameObject.Find ("CashTray").GetComponent<Image>().enabled = false;
				iTween.MoveTo (GameObject.Find ("CashTray"), iTween.Hash ("y", -186f, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack));
				GameObject.Find ("CashTray").GetComponent<Image>().enabled = true;
				cashierDrawer.GetComponent<Button>().enabled = false;
		
				// When change is owed and hand assistance applies, the hand points at the payment
				// button.
				if (GameManager.Instance.balance > 0) {
						//Animate Tut or show tut after this
						if (currentLevel == 1||GameManager.Instance.isHandAssistanceActivated) {
								showHandAssistance(paymentBtn);
						}
				}
		// Enables the Button on paymentBtn and on every active object under it.
		Transform[] transforms = paymentBtn.GetComponentsInChildren<Transform> ();
		foreach(Transform t in transforms){
			t.gameObject.GetComponent<Button>().enabled = true;
		}
		
}
		
		/// <summary>
		/// Spends one auto-serve to finish the current customer at once. It clears the counter and
		/// hands over through recieptGiven, which scores by remaining patience and then brings in
		/// the next customer or ends the level. With none left, it calls
		/// showAutoServeUnavailableDialog.
		/// </summary>
		public void automaticallyDealCustomer ()
		{		
				if (GameManager.Instance.autoServe > 0) {
						GameManager.Instance.autoServe--;
						GameObject.Find("Serving_Automaticaly_1").GetComponent<AudioSource>().Play();
						autoServText.GetComponent<Text>().text = GameManager.Instance.autoServe.ToString ();
						iTween.MoveTo (GameObject.Find ("CashTray"), iTween.Hash ("y", -531f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutBack));
						// PriceTag is a child of the order item (see showNextItem). Moving it out
						// first keeps it from being destroyed with the item, so later Find calls
						// still reach it.
						GameObject.Find ("PriceTag").transform.parent = GameObject.Find ("LevelManager").transform;
						GameObject.Find ("PriceTag").GetComponent<Image>().enabled = false;
						GameObject.Find ("price").GetComponent<Text>().enabled = false;
						Destroy (GameObject.Find ("orderItem"));
						// Destroy takes effect after the current frame, so childCount stays the
						// same during this loop and every child is reached.
						for (int bags =0; bags < paymentBtn.transform.childCount; bags++)
						{
					Destroy(paymentBtn.transform.GetChild(bags).gameObject);
						}
						recieptGiven ();
				} else {
						showAutoServeUnavailableDialog ();
				}			
		}
		
		/// <summary>
		/// Spends one relax to refill the current customer's patience; with none left nothing
		/// happens.
		/// </summary>
		public void relaxCustomer ()
		{
			Debug.Log ("relaxCustomer");
				if (GameManager.Instance.relaxAvailable > 0) {
						GameManager.Instance.relaxAvailable--;
						relaxCountText.GetComponent<Text>().text = GameManager.Instance.relaxAvailable.ToString ();
						showParticles (GameObject.Find ("SparklesGreen"));
						customers [currentCustomer].resetPatienceBar (true);
				}
		}
		
		/// <summary>
		/// Plays a particle object and stops it after 1.5 s. Objects whose name contains 'Coins'
		/// are also drawn at sorting order 18 and sent along the iTween path 'p1' in local space
		/// over 1.5 s.
		/// </summary>
		private void showParticles (GameObject particle)
		{
				if (particle.name.Contains ("Coins")) {
						particle.GetComponent<Renderer> ().sortingOrder = 18;
						particle.GetComponent<ParticleSystem> ().Play (); 
						
						iTween.MoveTo (particle, iTween.Hash ("path", iTweenPath.GetPath ("p1"), "isLocal", true, "time", 1.5f, "easeType", iTween.EaseType.linear));
						StartCoroutine (stopParticles (particle));
				} else {
						Debug.Log ("Particle played :" + particle.name);
						particle.GetComponent<ParticleSystem>().Play ();
						StartCoroutine (stopParticles (particle));
				}
		}
	
	/// <summary>
	/// Pulses the coin text twice, up to 1.35 and back in 0.3 s steps, 1.2 s in all.
	/// </summary>
	IEnumerator showCoinsCountScaleEffect()
	{
		iTween.ScaleTo(coinsCountText,iTween.Hash("x",1.35f,"y",1.35f,"time",0.3,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(coinsCountText,iTween.Hash("x",1f,"y",1f,"time",0.3,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(coinsCountText,iTween.Hash("x",1.35f,"y",1.35f,"time",0.3,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(coinsCountText,iTween.Hash("x",1f,"y",1f,"time",0.3,"easeType", iTween.EaseType.linear));
	}
	
	private void showAutoServeUnavailableDialog ()
		{
		}
		
		private void hideAutoServeUnavailableDialog ()
		{
				// Moves the auto-serve-unavailable panel to a fixed world position.
				GameObject.Find ("DontHaveAutoServe").transform.position = new Vector2 (-16.94f, 0);			
		}
		
		/// <summary>
		/// Resumes play after the rack purchase dialog.
		/// </summary>
		public void hideRackPurchaseDialog() {
				enableGameplay (true);
		}
		
		/// <summary>
		/// Called when patience runs out. With a life left, it takes the life and sends the
		/// customer off the same way auto-serve does, through recieptGiven. With none left, it
		/// shows game over. A level starts with lives = 1, so the first timeout costs a life and
		/// the second ends the game.
		/// </summary>
		public void timerFinished ()
		{
				GameObject.Find("Loosing_Life").GetComponent<AudioSource>().Play ();

			if (GameManager.Instance.lives > 0) {
							// There are lives + 1 hearts. After lives drops from 1 to 0, lives + 2
							// names lives_Heart_2, the rightmost heart, which gets the punch
							// effect.
							GameManager.Instance.lives--;
							//this extra thing is done to get exactly empty heart
							GameObject.Find ("lives_Heart_" + (GameManager.Instance.lives + 2)).AddComponent<punchScaleEffect> ().isSpecial = true;
							iTween.MoveTo (GameObject.Find ("CashTray"), iTween.Hash ("y", -531f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutBack));
							GameObject.Find ("PriceTag").transform.parent = GameObject.Find ("LevelManager").transform;
							GameObject.Find ("PriceTag").GetComponent<Image>().enabled = false;
							GameObject.Find ("price").GetComponent<Text>().enabled = false;
						iTween.MoveTo (ccMachine, iTween.Hash ("y", -190f, "time", 0.5f, "isLocal", true, "easeType", iTween.EaseType.easeInOutBack));
							Destroy (GameObject.Find ("orderItem"));
							for (int bags =0; bags < paymentBtn.transform.childCount; bags++)
							{
					Destroy(paymentBtn.transform.GetChild(bags).gameObject);
							}
							// Finishes the customer through the normal receipt path, including
							// recieptGiven's scoring and the move to the next customer or level
							// end.
							recieptGiven ();
				} else {
						// With lives already at 0, this marks lives_Heart_1.
						GameObject.Find ("lives_Heart_" + (GameManager.Instance.lives + 1)).AddComponent<punchScaleEffect> ().isSpecial = true;
						GameObject.Find ("AngrySmoke").GetComponent<ParticleSystem>().Stop ();
						StartCoroutine (showGameOverDialog());
				}			
		}
		
		/// <summary>
		/// Subscribes resumeAfterRewardedAd before showing the ad, so the reward handler is in
		/// place when the video completes.
		/// </summary>
		public void rewardedVideo()
		{            
            ConsoliAds.onRewardedVideoAdCompletedEvent += resumeAfterRewardedAd;
            ConsoliAds.Instance.ShowRewardedVideo (1);
		}
	
	/// <summary>
	/// Called once all change has been returned. It shows and animates the till receipt, disables
	/// the help desk and drawer, and slides the cash tray away. Two seconds later the slip becomes
	/// pressable.
	/// </summary>
	public void balanceReturned()
	{
		cashierBillSlip.GetComponent<Image>().enabled = true;
		print ("working....");
		cashierBillSlip.GetComponent<Animator>().enabled = true;
		cashierBillSlip.GetComponent<Animator>().Play ("CashierBillSlip 1");
		UnityEngine.GameObject.Find ("TILL RECEIPT").GetComponent<AudioSource>().Play();
		GameObject.Find("helpDesk").GetComponent<Button>().enabled = false;	
		cashierDrawer.GetComponent<Button>().enabled = false;
		Debug.Log ("############Balance Returned #############");
		iTween.MoveTo (GameObject.Find ("CashTray"), iTween.Hash ("y", -531f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutBack));
		StartCoroutine(EnableBillSlip(cashierBillSlip));
	}
	
	/// <summary>
	/// After 2 s, adds a Button and MoveItemScript to the slip. Pressing the slip moves it to
	/// Col_billSlip through moveReciept.
	/// </summary>
	IEnumerator EnableBillSlip(GameObject slip)
	{
			yield return new WaitForSeconds(2);
			slip.AddComponent<Button>();
			slip.AddComponent<MoveItemScript>();
			slip.GetComponent<Button>().onClick.AddListener(()=>{
				slip.GetComponent<MoveItemScript>().moveReciept(GameObject.Find("Col_billSlip"),false);

			});
			if(currentLevel == 1||GameManager.Instance.isHandAssistanceActivated)
			{
				showHandAssistance(cashierBillSlip);
			}
	}
	
	/// <summary>
	/// Counts notes as they are placed. While paying (isReturningBalance false), each note is
	/// hidden, and once returnedNotes reaches totalNotes, CashTransaction receives 'deductBill'.
	/// While giving change, each note is placed 10 further right, and the last one triggers
	/// balanceReturned. For example, with totalNotes 3 the third call completes the step.
	/// </summary>
	public void moneyPlaced(GameObject money)
	{
		stopHandAssistance ();
		if (!GameManager.Instance.isReturningBalance) {
				money.SetActive (false);
				GameManager.Instance.returnedNotes++;
				if (GameManager.Instance.totalNotes == GameManager.Instance.returnedNotes) {
						Debug.Log ("Bill Deducted");
						showParticles (GameObject.Find ("DollarParticles"));
						GameObject.Find ("CashTransaction").SendMessage ("deductBill");
				}
		} else {
				GameManager.Instance.xPosOfBalancePmt = GameManager.Instance.xPosOfBalancePmt + 10;
				// The y value comes from the object named 'Col_' plus the note's name.
				money.transform.localPosition = new Vector2 (GameManager.Instance.xPosOfBalancePmt, GameObject.Find ("Col_" + money.name).transform.localPosition.y);
				GameManager.Instance.returnedNotes++;
				if (GameManager.Instance.totalNotes == GameManager.Instance.returnedNotes) {
					Debug.Log("!!!!!! Not Returning Balance LM !!!!!!");
						balanceReturned ();
				}
				// Removes any iTween still moving the note, so it keeps the position just set.
				if(money.GetComponent<iTween>())
				{
					Destroy(money.GetComponent<iTween>());
				}
		}
				
	}
		
		/// <summary>
		/// Accepts a scan only while the item is onTable. It marks the item readyToPack, adds its
		/// price to GameManager.totalBill and shows the total on the calculator; for example, 16.3
		/// then 14 give 30.3. Calls in any other state are ignored.
		/// </summary>
		private void itemScanned ()			
		{	
				if (orderItemStatus == OrderItemStatus.onTable) {
						GameManager.Instance.isItemValueEntered = true;
						orderItemStatus = OrderItemStatus.readyToPack;
						GameManager.Instance.totalBill += getCurrentItemPrice ();			
						calculator.text.GetComponent<Text>().text = GameManager.Instance.totalBill.ToString ();
						if (currentLevel == 1||GameManager.Instance.isHandAssistanceActivated) {
								showHandAssistance (getCurrentItem ());
						}
						calculator.HideEnterThePrice ();
				}
		}
		
		 /// <summary>
		 /// Places the pointing hand 45 right and 25 below the target's local position. paymentBtn
		 /// gets 100 right and 80 below instead, and POSbillSlip is placed in world space 40 right
		 /// and 25 below. Local offsets line up only when hand and target share a parent, which
		 /// showNextItem and orderItemPressed arrange for the order item.
		 /// </summary>
		 public void	showHandAssistance (GameObject pointObj)
		{
				GameObject.Find ("Pointinghand").transform.localPosition = new Vector2 (pointObj.transform.localPosition.x+45, pointObj.transform.localPosition.y-25);
				GameObject.Find ("Pointinghand").GetComponent<Image>().enabled = true;
				GameObject.Find ("Pointinghand").GetComponent<Animator>().enabled = true;
				if (pointObj.name == "paymentBtn") {
						GameObject.Find ("Pointinghand").transform.localPosition = new Vector2 (pointObj.transform.localPosition.x + 100, pointObj.transform.localPosition.y-80);
				}
				if (pointObj.name == "POSbillSlip") {
						GameObject.Find ("Pointinghand").transform.position = new Vector2 (pointObj.transform.position.x+40, pointObj.transform.position.y-25);
				}
		}

		 /// <summary>
		 /// Same as showHandAssistance, except the hand goes 50 above the target; used for casual
		 /// items.
		 /// </summary>
		 public void	showHandAssistance2 (GameObject pointObj)
		{
				GameObject.Find ("Pointinghand").transform.localPosition = new Vector2 (pointObj.transform.localPosition.x+45, pointObj.transform.localPosition.y+50);
				GameObject.Find ("Pointinghand").GetComponent<Image>().enabled = true;
				GameObject.Find ("Pointinghand").GetComponent<Animator>().enabled = true;
				if (pointObj.name == "paymentBtn") {
						GameObject.Find ("Pointinghand").transform.localPosition = new Vector2 (pointObj.transform.localPosition.x + 100, pointObj.transform.localPosition.y-80);
				}
				if (pointObj.name == "POSbillSlip") {
						GameObject.Find ("Pointinghand").transform.position = new Vector2 (pointObj.transform.position.x+40, pointObj.transform.position.y-25);
				}
		}
		
		/// <summary>
		/// Hides the hand and parks it at (1000, 1000) in local space.
		/// </summary>
		private void stopHandAssistance ()
		{
				GameObject.Find ("Pointinghand").GetComponent<Image>().enabled = false;
				GameObject.Find ("Pointinghand").GetComponent<Animator>().enabled = false;
				GameObject.Find ("Pointinghand").transform.localPosition = new Vector2 (1000, 1000);				
		}
		
		/// <summary>
		/// Puts the item in the same readyToPack state that itemScanned sets, so the next press of
		/// the item bags it.
		/// </summary>
		public void correctPriceEntered ()
		{
				orderItemStatus = OrderItemStatus.readyToPack;
				if (currentLevel == 1||GameManager.Instance.isHandAssistanceActivated) {
						Debug.Log ("Current Customer****" + currentCustomer);
						showHandAssistance (getCurrentItem ());
				}
		}
		
		/// <summary>
		/// Toggles hand assistance and saves it under HAND_ASSISTANCE. Turning it off hides the
		/// hand at once; turning it on affects only later placements. The button turns grey
		/// (92/255) while off.
		/// </summary>
		public void handAssistanceBtnPressed ()
		{
				if (GameManager.Instance.isHandAssistanceActivated) {
						GameObject.Find ("Pointinghand").GetComponent<Image>().enabled = false;
						GameManager.Instance.isHandAssistanceActivated = false;
						handAssistanceBtn.GetComponent<Image>().color = new Color (92.0f / 255, 92.0f / 255, 92.0f / 255, 255.0f);
			PlayerPrefsX.SetBool("HAND_ASSISTANCE", false);
				} else {
						GameManager.Instance.isHandAssistanceActivated = true;
						handAssistanceBtn.GetComponent<Image>().color = new Color (255.0f, 255.0f, 255.0f, 255.0f);
			PlayerPrefsX.SetBool("HAND_ASSISTANCE", true);
				}

		}
		
		private void setMyScenario (string objectName)
		{
				if (objectName == "OBJECT_CCMACHINE") {
				}
		}
		
		/// <summary>
		/// Level 20 is the last one; UpdateLevel stops advancing there.
		/// </summary>
		public bool isLastLevel ()
		{
				return currentLevel == TOTAL_LEVELS;
		}
		
		/// <summary>
		/// On level 1 the toggle is hidden, since every hand check also accepts currentLevel == 1.
		/// On later levels it is tinted by the saved setting.
		/// </summary>
		private void initializeHandAssistance ()
		{
				if (currentLevel > 1) {
						if (GameManager.Instance.isHandAssistanceActivated) {
								handAssistanceBtn.GetComponent<Image>().color = new Color (255.0f, 255.0f, 255.0f, 255.0f);
						} else {
								handAssistanceBtn.GetComponent<Image>().color = new Color (92.0f / 255, 92.0f / 255, 92.0f / 255, 255.0f);
						}
				} else {
						handAssistanceBtn.GetComponent<Image>().enabled = false;
				}
		}
		
		/// <summary>
		/// Handles the card reaching the machine. It hides the card button, moves it under
		/// Gameplay, starts the card slot animation and hides the hand.
		/// </summary>
		public void cardCollided ()
		{
				paymentBtn.GetComponent<Image>().enabled = false;
				paymentBtn.transform.parent = GameObject.Find ("Gameplay").transform;
				GameObject.Find ("CardSlot").GetComponent<Image>().enabled = true;
				GameObject.Find ("CardSlot").GetComponent<Animator>().enabled = true;
				stopHandAssistance ();
		}
		
	/// <summary>
	/// Enables the cash drawer's button once the entered amount is right.
	/// </summary>
	public void correctAmountEntered() {
			cashierDrawer.GetComponent<Button>().enabled = true;
	}
	
	/// <summary>
	/// Passes the customer's payment total to the calculator.
	/// </summary>
	public void setPaymentGivenByCustomer(float total)
	{
		calculator.setPaymentByCustomer(total);
	}
	
	/// <summary>
	/// Indexes by currentLevel - 1. After UpdateLevel has advanced the level, this returns the next
	/// day's text.
	/// </summary>
	public string getCurrentLevelObjective()
	{
		return dailyObjectives [currentLevel - 1];
	}
		}
