using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour
{

    //Reference to the CustomerBO to set the expression of the custoer when the patience goes down
    public CustomerBO customer;

    //To hold the timer value
    private int time;

    //The x scale value to be reduced after every full second 
    private float xDecrement;

    //Constant variables to indicate the timer repeat rate and timer start time
    private const int TIMER_REPEAT_RATE = 1;

    private const int TIMER_TIME = 0;

    #region Unity Event Handlers

    void Start()
    {
        // time counts whole ticks and starts from the customer's patience.
        time = customer.patience;

        // The bar shrinks by an equal step on each tick and reaches zero width when time runs out.
        // Example: scale 1 with patience 30 gives 1/30 per tick. patience must be above zero for
        // this division.
        xDecrement = this.gameObject.transform.localScale.x / time;
    }

    void Update()
    {

    }

    #endregion Unity Event Handlers

    //To countdown the time using the timer
    void TimerCount()
    {
        // Once time reaches zero, timerFinished is called on every tick until stopTimer cancels
        // the repeat.
        if (time > 0)
        {
            time--;

            float newXScale = this.gameObject.transform.localScale.x - xDecrement;
            this.gameObject.transform.localScale = new Vector3(newXScale, 0.5f, 1);

            // Mood thresholds: below 10 is angry with a red bar, 10 to 19 is sad with a yellow
            // bar, and 20 or more is smile.
            if (time < 10)
            {
                customer.patienceLevelChanged("CUSTOMER_EXP_ANGRY");
                this.gameObject.GetComponent<Image>().color = new Color(206f / 255f, 26f / 255f, 26f / 255f, 255f);
            }
            else if (time < 20)
            {
                customer.patienceLevelChanged("CUSTOMER_EXP_SAD");

                this.gameObject.GetComponent<Image>().color = new Color(220f / 255f, 1f, 0f, 255f);
            }
            else
            {
                customer.patienceLevelChanged("CUSTOMER_EXP_SMILE");

            }

        }

        else
        {
            customer.timerFinished();
        }
    }



    //To stop calling the timer function.
    public void stopTimer()
    {
        // The method name string must match TimerCount exactly for the cancel to take effect.
        CancelInvoke("TimerCount");
    }

    //To reset the timer
    public void resetTimer()
    {

        // Reset restores full width and green but keeps the xDecrement computed in Start, so
        // patience should not change between resets.
        this.gameObject.transform.localScale = new Vector3(1, 0.5f, 1);
        this.gameObject.GetComponent<Image>().color = new Color(78f / 255f, 229f / 255f, 39f / 255f, 255f);
        time = customer.patience;

    }

    //To start the timer
    public void startTimer()
    {
        // The bar is made visible before ticking starts, so the first tick updates an object that
        // is shown.
        setVisible(true);
        //Set the value to be called every full second
        InvokeRepeating("TimerCount", TIMER_TIME, TIMER_REPEAT_RATE);
    }

    //To set the visibility of the timer
    public void setVisible(bool visible)
    {
        this.gameObject.SetActive(visible);
    }

    //To get the time of the timer
    public int getTime()
    {
        return time;
    }


}
