using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;
using UnityEngine;
using System.Collections.Generic;
using GameAnalyticsSDK;
/// <summary>
/// Persistent billing singleton that grants rewards for purchased or restored products and reports
/// pause, resume and quit to GameAnalytics.
/// </summary>
public class PurchaseController : MonoBehaviour {

	private static PurchaseController _instance;
	
	public static PurchaseController Instance
	{
		get
		{
			if(_instance == null)
			{
				// On first access from another script before this Awake has run, the instance
				// found in the scene is adopted and kept across scene loads.
				_instance = GameObject.FindObjectOfType<PurchaseController>();
				
				//Tell unity not to destroy this object when loading a new scene!
				if(_instance != null && _instance.gameObject != null)
					DontDestroyOnLoad(_instance.gameObject);
			}
			
			return _instance;
		}
	}

	private PurchaseController()
	{
	}
	
	void Awake()
	{
         Debug.Log("Awake called !" + this.name);
		if(_instance == null)
		{
			//If I am the first instance, make me the Singleton
			_instance = this;
			DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			//If a Singleton already exists and you find
			//another reference in scene, destroy it!
			if(this != _instance)
				Destroy(this.gameObject);
		}
	}
	
	//List of Purchase products
	public string[] PurchaseId;


	//Start function
	void Start () {
	    RequestBillingProducts();
	}

	//Any Button on purchase will call these functions


	public void BuyProduct(int num)
	{
		
		// num indexes the plugin's configured product list, which is a different array from
		// PurchaseId; the two orders must match for rewards to go to the right product.
		NPBinding.Billing.BuyProduct(NPSettings.Billing.Products[num]);
		
	}
	
	
	
	public void RestoreProduct()
	{
		
		NPBinding.Billing.RestorePurchases();
	}
	public void RequestBillingProducts()
	{
		NPBinding.Billing.RequestForBillingProducts(NPSettings.Billing.Products);
	}

	private void OnEnable() {
		Billing.DidFinishRequestForBillingProductsEvent += OnDidFinishProductsRequest;          // Called when we had finished request for all the products added in server charts
		Billing.DidFinishProductPurchaseEvent += OnDidFinishTransaction;                        // Called when the product purchase was done
		Billing.DidFinishRestoringPurchasesEvent += OnDidFinishRestoringPurchases;              // called when restoring purchase for non commercial(remove ads)
	}

	private void OnDisable() {
		Billing.DidFinishRequestForBillingProductsEvent -= OnDidFinishProductsRequest;
		Billing.DidFinishProductPurchaseEvent -= OnDidFinishTransaction;
		Billing.DidFinishRestoringPurchasesEvent -= OnDidFinishRestoringPurchases;
	}

	//Events

	private void OnDidFinishRestoringPurchases(BillingTransaction[] _transactions, string _error)
	{
		Debug.Log(string.Format("Received restore purchases response. Error = {0}.", _error.GetPrintableString()));
		
		if (_transactions != null)
		{
			Debug.Log(string.Format("Count of transaction information received = {0}.", _transactions.Length));
			
			// Retrieving each transaction received
			foreach (BillingTransaction _eachTransaction in _transactions)
			{
				Debug.Log("Product Identifier = " + _eachTransaction.ProductIdentifier);                 // Logging which product was restored
				                                                                                         // We are verifying whether the Product purchased is for removing Add or 
				                                                                                         // For Buying some SupaCoins and then we take action
				if(_eachTransaction.ProductIdentifier == PurchaseId[0])
				{
					Utiles.unlockRemoveAds();
				}else
				if(_eachTransaction.ProductIdentifier == PurchaseId[1])
				{
					//No Product for restoring when the Product was purchased as Coin pack 1
				}
			}
		}
	}

	private void OnDidFinishTransaction(BillingTransaction _transaction)
	{
		if (_transaction != null)
		{
		   // A reward is granted only when the transaction is both verified and purchased; failed
		   // or unverified transactions are ignored.
		   if(_transaction.VerificationState == eBillingTransactionVerificationState.SUCCESS && _transaction.TransactionState == eBillingTransactionState.PURCHASED )       
			{
				                                                                                       // We are verifying whether the Product purchased is for removing Add or 
				                                                                                       // For Buying some SupaCoins and then we take action
				                                                                                       // To buy the coins, we call the respected function                                                                                      
				if(_transaction.ProductIdentifier == PurchaseId[0])
				{
					Utiles.unlockRemoveAds();
				}else
				if(_transaction.ProductIdentifier == PurchaseId[1])
				{
					Utiles.add_OneThousand_SupaCoins();
				}else
				if(_transaction.ProductIdentifier == PurchaseId[2])
				{
					Utiles.add_TenThousand_SupaCoins();
				}else
				if(_transaction.ProductIdentifier == PurchaseId[3])
				{
					Utiles.add_TwentyFiveThousand_SupaCoins();
				}else
				if(_transaction.ProductIdentifier == PurchaseId[4])
				{
					Utiles.add_FiftyThousand_SupaCoins();
				}

			}
		}
	}

    void OnDidFinishProductsRequest (BillingProduct[] _regProductsList, string _error)
    {
    }
    
    //Reporting pause and resume of the app to analytics
    void OnApplicationPause(bool isPause){
		if (isPause) {
			
			GameManager.Instance.isGamePause=isPause;
			GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, "GamePaused");

		} else {
			// The resume event is sent only after a pause was recorded, so the first focus at
			// startup does not report a resume.
			if(GameManager.Instance.isGamePause){

				GameManager.Instance.isGamePause=isPause;
				GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, "GameResume");

			}
			
		}
    }

	//G Analytics: Application quit event
	void OnApplicationQuit(){
			GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, "GameQuit");
	}
}
