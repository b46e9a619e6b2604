/*
 * Wraps one customer's scene object. The constructor picks a payment mode, moves the object under
 * "Customers", and picks a body image that differs from the previous customer's. It then sets up
 * the face, expression, bag, order bubble and patience bar children. showNextItem shows the items
 * of the assigned order one by one, and needs order to be set first. The patience bar's
 * TimerScript gets a reference to this object; resetPatienceBar and startPatienceBar drive that
 * timer, and patienceLevelChanged swaps expression sprites and effects.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class CustomerBO
{
		/// <summary>
		/// Chosen once in the constructor, and always cash while the PlayerPrefsX flag says the
		/// card machine is locked.
		/// </summary>
		public PaymentMode paymentMode;
		/// <summary>
		/// Must be assigned before showNextItem, which indexes its items list.
		/// </summary>
		public OrderBO order;
	
		public GameObject customerObject;
		public GameObject customerBody;
		public GameObject customerFace;
		public GameObject trolley;
		public GameObject expression;
		private GameObject orderBubble;
		private GameObject itemDemand;
		private GameObject bag;
		private GameObject patienceBar;
	
		private int customerImgNo;
		/// <summary>
		/// Index of the next order item to show; starts at zero and grows by one on each
		/// showNextItem call.
		/// </summary>
		private int currentItem;
		public int patience;
		private int expressionImgNo;
	
		private SpriteHandlerScript spriteHandler;
	
	
		public CustomerBO (GameObject customer)
		{
				spriteHandler = new SpriteHandlerScript ();
				spriteHandler.setTexturePath ("Gameplay");
				patience = GameManager.Instance.PATIENCE_TIME;
			

				if (!PlayerPrefsX.GetBool ("CCMACHINE_LOCKED")) {
						// Integer Random.Range excludes its upper bound, so this yields 1 or 2, an
						// even split between cash and card.
						int paymentType = UnityEngine.Random.Range (1, 3);
						if (paymentType == 1) {
								paymentMode = PaymentMode.Cash;
						} else {
								paymentMode = PaymentMode.Card;
						}

				} else {
						paymentMode = PaymentMode.Cash;	
				}

				customerObject = customer;
				customerObject.transform.parent = GameObject.Find ("Customers").transform;
				customerObject.transform.localPosition = new Vector3 (-592, 37, 0);

				customerObject.transform.localScale = new Vector2 (0.5f, 0.5f);

				// Range(1, 5) yields 1 to 4. The loop redraws until the value differs from the
				// previous customer's image: if the last was 3, a draw of 3 is redrawn and a draw
				// of 1 is kept.
				do {
						customerImgNo = UnityEngine.Random.Range (1, 5);
				} while(customerImgNo == GameManager.Instance.lastCustomerImage);

				// Recorded so the next customer built avoids this image.
				GameManager.Instance.lastCustomerImage = customerImgNo;
			
				customerBody = customer.transform.Find ("CustomerBody").gameObject;
				customerBody.GetComponent<Image>().GetComponent<Image>().sprite = spriteHandler.getSprite ("customer_" + customerImgNo + "_body");
			
				customerFace = customer.transform.Find ("Face").gameObject;
				customerFace.GetComponent<Image>().sprite = spriteHandler.getSprite ("customer_" + customerImgNo + "_face");

				expression = customer.transform.Find ("expression").gameObject;
				expression.GetComponent<Image>().sprite = spriteHandler.getSprite ("customer_" + customerImgNo + "_smile");
				// Zero scale keeps the expression invisible until something scales it up.
				expression.transform.localScale = new Vector3 (0f, 0f, 0f);


			
				bag = customer.transform.Find ("bag").gameObject;
				bag.GetComponent<Image>().SetNativeSize ();
				bag.transform.localScale = new Vector3 (0.65f, 0.65f, 0.65f);
				bag.transform.localPosition = new Vector3 (39f, -86f, 0f);
				// Two bag slots, p1 and p2, are created with the same sprite and left disabled.
				GameObject bagItem1 = new GameObject ("p1");
				bagItem1.transform.parent = bag.transform;
				Image img = bagItem1.AddComponent<Image> ();
				img.GetComponent<Image>().sprite = spriteHandler.getSprite ("pos 3");
				img.transform.localScale = new Vector3 (1f, 1f, 1f);
				img.transform.localPosition = new Vector3 (-0.1182554f, 1.358209f);
				img.GetComponent<Image>().enabled = false;


				GameObject bagItem2 = new GameObject ("p2");
				bagItem2.transform.parent = bag.transform;
				Image bagImage2 = bagItem2.AddComponent<Image> ();
				bagImage2.GetComponent<Image>().sprite = spriteHandler.getSprite ("pos 3");
				bagImage2.transform.localScale = new Vector3 (1f, 1f, 1f);
				bagImage2.transform.localPosition = new Vector3 (0.1963001f, 0.52247f);
				bagImage2.GetComponent<Image>().enabled = false;

				orderBubble = customer.transform.Find ("OrderBubble").gameObject;
				// The animator is attached but disabled, so the bubble animation does not run on
				// its own.
				orderBubble.AddComponent<Animator> ().runtimeAnimatorController = Resources.Load ("showDemandAnim", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				orderBubble.GetComponent<Animator>().enabled = false;
			

				patienceBar = customer.transform.Find ("PatienceBar").gameObject;
				// Gives the timer a back reference to this customer; the bar starts hidden.
				patienceBar.GetComponent<TimerScript>().customer = this;
				patienceBar.GetComponent<Image>().enabled = false;
		}
	
		public GameObject getPatienceBar ()
		{
				return patienceBar;
		}
	
	
		public GameObject getBag ()
		{
				return bag;
		}
	
		public void showNextItem ()
		{

				spriteHandler.setTexturePath ("Gameplay");
				// Only the first call grows the bubble and creates the child image; later calls
				// reuse it.
				if (itemDemand == null) {
						iTween.ScaleTo (orderBubble, iTween.Hash ("x", 1, "y", 1, "time", 0.5f, "easeType", iTween.EaseType.linear));
						itemDemand = new GameObject ("userDemand");
						itemDemand.transform.parent = orderBubble.transform;
						Image img = itemDemand.AddComponent<Image> ();
						img.transform.localScale = new Vector3 (0.35f, 0.35f, 1f);



						img.transform.localPosition = new Vector2 (0, 10);
						orderBubble.GetComponent<Image>().enabled = true;
				}
				GameObject.Find ("ShowDemand").GetComponent<AudioSource>().Play ();
			
				//render demanded item

				spriteHandler.setTexturePath ("Gameplay");
				// Shows the sprite named by the current item's itemImage. The index then advances,
				// so repeated calls walk the order's items in sequence.
				itemDemand.GetComponent<Image>().GetComponent<Image>().sprite = spriteHandler.getSprite (order.items [currentItem].itemImage);
				itemDemand.GetComponent<Image>().SetNativeSize ();
				currentItem++;
			
		}
	
		private void moveNeckBack ()
		{
				Debug.Log ("Inside move neck back");
				iTween.RotateTo (customerFace, iTween.Hash ("z", 0, "time", 0.2f, "easeType", iTween.EaseType.linear));
		}
	
		public void moveToCounter ()
		{

		}
	
		public void timerFinished ()
		{
				// The timer is stopped before the level manager is told.
				patienceBar.GetComponent<TimerScript>().stopTimer ();
				GameObject.Find ("LevelManager").GetComponent<LevelManagerScript> ().timerFinished ();
		}
	
		/// <summary>
		/// With true, shows the bar, stops and resets the timer, restores the happy look, then
		/// restarts the timer; with false, hides the bar and stops the timer.
		/// </summary>
		public void resetPatienceBar (bool e)
		{
				patienceBar.GetComponent<Image>().enabled = e;
				if (e == true) {
						patienceBar.GetComponent<TimerScript>().stopTimer ();
						patienceBar.GetComponent<TimerScript>().resetTimer ();
						patienceLevelChanged ("CUSTOMER_EXP_HAPPY");
				}
				startPatienceBar (e);
		
		}
	
		public void startPatienceBar (bool e)
		{
				if (e) {
						patienceBar.GetComponent<TimerScript>().startTimer ();
				} else {
						patienceBar.GetComponent<TimerScript>().stopTimer ();
				}
		}

		public int getPatienceTime ()
		{
				// Delegates to the bar's TimerScript.
				return patienceBar.GetComponent<TimerScript>().getTime ();

		}
	
		/// <summary>
		/// Level strings that match no branch leave the look unchanged. The happy branch undoes the
		/// angry branch's tint, shake and smoke.
		/// </summary>
		public void patienceLevelChanged (string level)
		{
				if (level == "CUSTOMER_EXP_SMILE") {
						expression.GetComponent<Image>().sprite = spriteHandler.getSprite ("customer_" + customerImgNo + "_smile");
				
				} else if (level == "CUSTOMER_EXP_SAD") {
						//sad 
						expression.GetComponent<Image>().sprite = spriteHandler.getSprite ("customer_" + customerImgNo + "_sad");
				
								
				} else if (level == "CUSTOMER_EXP_ANGRY") {
						//angry
						customerFace.GetComponent<Image>().color = new Color (1, 200 / 255f, 200 / 255f, 1);
						GameObject.Find ("AngrySmoke").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("AngrySmoke").GetComponent<Renderer> ().sortingOrder = 18;
				
						expression.GetComponent<Image>().sprite = spriteHandler.getSprite ("customer_" + customerImgNo + "_angry");
						// The looping shake keeps running until the happy branch calls iTween.Stop
						// on the face.
						iTween.ShakePosition (customerFace, iTween.Hash ("x", 0.01f, "time", 0.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

				} else if (level == "CUSTOMER_EXP_HAPPY") {
						expression.GetComponent<Image>().sprite = spriteHandler.getSprite ("customer_" + customerImgNo + "_happy");
						iTween.Stop (customerFace);
					
						GameObject.Find ("AngrySmoke").GetComponent<ParticleSystem> ().Stop ();
						customerFace.GetComponent<Image>().color = new Color (1, 1, 1, 1);
				
				}
		
		}

		public void showOrderBubble (bool e)
		{
				orderBubble.GetComponent<Image>().enabled = e;
				// itemDemand exists only after the first showNextItem call, so this expects that
				// call to have happened.
				itemDemand.GetComponent<Image>().enabled = e;
		
		}
	
		public void stopWalkEffect ()
		{
				// Turns off the walking animation and snaps the body back to its local origin.
				customerBody.GetComponent<Animator>().enabled = false;

				customerBody.transform.localPosition = new Vector2 (0f, 0f);
			
		}
}
