/*
 * Runs a shop screen where points saved in prefs pay for three vehicles. Start adds the last run's
 * "Scores" into the "Highscore" total and zeroes "Scores". Update then rereads that total each
 * frame. For whichever of Truck2, Truck3 or tornado4 is active, it shows either that vehicle's
 * price text and buy button or the play button. The Buy methods, wired to buttons, check the
 * cached points and deduct the price. They also write "gunN" and "lockN" flags, which Update reads
 * on later frames and in later sessions to keep a vehicle unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buy : MonoBehaviour
{
    int score;
    public GameObject buytext1;
    public GameObject buytext2;
    public GameObject buytext3;
    public GameObject Buybtn1;
    public GameObject Buybtn2;
    public GameObject Buybtn3;
    public GameObject Playbtn;
    public GameObject Bought;
    public GameObject NotBought;
    public GameObject Playbtn1;

    public GameObject Truck2;
    public GameObject Truck3;
    public GameObject tornado4;
    /// <summary>
    /// Each flag starts true whenever the component loads; ownership across sessions comes from the
    /// lock prefs, which Update uses to clear these flags.
    /// </summary>
    bool buy1 = true;
    bool buy2 = true;
    bool buy3 = true;

    public Text scoretext;

    // Use this for initialization
    void Start ()
    {
        // Adds the run's points to the stored total: Scores 120 and Highscore 900 give 1020, which
        // is saved back. Scores is then zeroed so the same run is not counted again on the next
        // Start.
        score = PlayerPrefs.GetInt("Scores") + PlayerPrefs.GetInt("Highscore");
        PlayerPrefs.SetInt("Highscore", score);
        PlayerPrefs.SetInt("Scores", 0);
        scoretext.text = " " + score;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The points are refreshed from saved prefs every frame, so points added elsewhere, such as
        // a rewarded ad, show up here and can be spent.
        score = PlayerPrefs.GetInt("Highscore");
        scoretext.text = score.ToString();

        // Only the first active vehicle in this order is handled; if none is active, no button
        // state changes this frame.
        if (Truck2.activeInHierarchy)
        {
            // Buy1 stores lock1 as 1, so this brings back the owned state after a reload and
            // clears buy1 for the branch below.
            if(PlayerPrefs.GetInt("lock1") == 1)
            {
                PlayerPrefs.SetInt("gun1", 1);
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                buy1 = false;
                Buybtn1.SetActive(false);
                Playbtn1.SetActive(true);
            }
            // Playbtn stays hidden while one of these vehicles is shown; Playbtn1 takes its place
            // once the vehicle is owned.
            Playbtn.SetActive(false);
            if (buy1)
            {
                Playbtn1.SetActive(false);
                Buybtn1.SetActive(true);
                buytext1.SetActive(true);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
            }
            else
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                Playbtn1.SetActive(true);
                Buybtn1.SetActive(false);
            }
            Buybtn2.SetActive(false);
            Buybtn3.SetActive(false);
        }
        else if (Truck3.activeInHierarchy)
        {
            // Buy2 stores lock2 as 2, so 2 is the value that marks this vehicle owned.
            if (PlayerPrefs.GetInt("lock2") == 2)
            {
                PlayerPrefs.SetInt("gun2", 1);
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                buy2 = false;
                Buybtn2.SetActive(false);
                Playbtn1.SetActive(true);
            }
            Playbtn.SetActive(false);
            Buybtn1.SetActive(false);
            if (buy2)
            {
                buytext1.SetActive(false);
                buytext2.SetActive(true);
                buytext3.SetActive(false);
                Playbtn1.SetActive(false);
                Buybtn2.SetActive(true);
            }
            else
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                Playbtn1.SetActive(true);
                Buybtn2.SetActive(false);
            }
            Buybtn3.SetActive(false);
        }
        else if (tornado4.activeInHierarchy)
        {
            // Buy3 stores lock3 as 3, matching this check.
            if (PlayerPrefs.GetInt("lock3") == 3)
            {
                PlayerPrefs.SetInt("gun3", 1);
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                buy3 = false;
                Buybtn3.SetActive(false);
                Playbtn1.SetActive(true);
            }
            Playbtn.SetActive(false);
            Buybtn1.SetActive(false);
            Buybtn2.SetActive(false);
            if (buy3)
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(true);
                Playbtn1.SetActive(false);
                Buybtn3.SetActive(true);
            }
            else
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                Playbtn1.SetActive(true);
                Buybtn3.SetActive(false);
            }
        }

       
       
     
    }


    /// <summary>
    /// Spends 1000 points. The check uses the points that Update last read from "Highscore" and shows.
    /// </summary>
    public void Buy1()
    {
        if (score >= 1000)
        {
            PlayerPrefs.SetInt("gun1", 1);
            PlayerPrefs.SetInt("lock1", 1);
            Bought.SetActive(true);
            Buybtn2.SetActive(false);
            Buybtn1.SetActive(false);
            // Example: 1200 points become 200.
            score -= 1000;
            // The total must be written back because Update overwrites score from prefs every
            // frame; without this the deduction would be lost.
            PlayerPrefs.SetInt("Highscore", score);
            scoretext.text =  " " + score ;
            buy1 = false;
            print(score);
            
        }

        else
        {
            // Points stay untouched when there are too few.
            NotBought.SetActive(true);
        }
       
    }
    /// <summary>
    /// Same flow as Buy1 at a price of 2500, and it also shows Playbtn1 at once; lock2 is set to 2,
    /// the value Update checks.
    /// </summary>
    public void Buy2()
    {
        if (score >= 2500)
        {
            PlayerPrefs.SetInt("lock2", 2);
            PlayerPrefs.SetInt("gun2", 1);
            buy2 = false;
            Bought.SetActive(true);
            Buybtn2.SetActive(false);
            Playbtn1.SetActive(true);
            Buybtn1.SetActive(false);
            score -= 2500;
            PlayerPrefs.SetInt("Highscore", score);
            scoretext.text = " " + score;
            print(score);
        }
        else
        {
            NotBought.SetActive(true);
        }
    }
    /// <summary>
    /// Same flow at a price of 5000, with lock3 set to 3 to match Update's check.
    /// </summary>
    public void Buy3()
    {
        if (score >= 5000)
        {
            PlayerPrefs.SetInt("gun3", 1);
            PlayerPrefs.SetInt("lock3", 3);
            buy3 = false;
            Bought.SetActive(true);
            Buybtn2.SetActive(false);
            Playbtn1.SetActive(true);
            Buybtn1.SetActive(false);
            score -= 5000;
            PlayerPrefs.SetInt("Highscore", score);
            scoretext.text = " " + score;
            print(score);
        }
        else
        {
            NotBought.SetActive(true);
        }
    }
}
