/*
 * Runs a 25-second countdown once started is set, then ends the round. Positioner.SumUp is called,
 * the Pain and BestPain scores are read from PlayerPrefs and shown, and the game-over panel
 * replaces the main panel. Skip performs the same ending at once, and RateGame opens the store
 * link chosen by the saved appstore value.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Script : MonoBehaviour {

    public bool started = false;
    public bool ended = false;
    public GameObject GO_Panel, main_Panel;

    public Text painCount, bestCount, timeCount;
    public int bestScore, painScore;
    public Positioner positioner;

    public float timer = 25;
    public int timerInt = 25;

    void Update()
    {
        if(started)
        {
            timer -= Time.deltaTime;
            // The cast truncates, so with 0.7 seconds left the display already shows 0.
            timerInt = (int)timer;
            timeCount.text = timerInt.ToString();

            // ended keeps this block to a single run even if started were set again.
            if(timer <= 0 && !ended)
            {
                
                timer = 0;
                ended = true;
                started = false;

                positioner.SumUp();

                painScore = PlayerPrefs.GetInt("Pain");
                bestScore = PlayerPrefs.GetInt("BestPain");

                bestCount.text = bestScore.ToString();
                painCount.text = painScore.ToString();

                GO_Panel.SetActive(true);
                main_Panel.SetActive(false);
            }
        }
    }

    public void Skip()
    {
        timer = 0;
        ended = true;
        started = false;

        // SumUp runs before the preferences are read, so the panel shows the values present after
        // it returns.
        positioner.SumUp();

        painScore = PlayerPrefs.GetInt("Pain");
        bestScore = PlayerPrefs.GetInt("BestPain");

        bestCount.text = bestScore.ToString();
        painCount.text = painScore.ToString();

        GO_Panel.SetActive(true);
        main_Panel.SetActive(false);
    }

    public void RateGame()
    {
		if (PlayerPrefs.GetString ("appstore") == "google") {
			
			Application.OpenURL (PlayerPrefs.GetString ("rateGameLink_googlePlay"));
			print ("rating on Google");
		} else if (PlayerPrefs.GetString ("appstore") == "amazon") {
			Application.OpenURL (PlayerPrefs.GetString ("rateGameLink_amazon"));
			print ("rating on Amazon");
		} else if (PlayerPrefs.GetString ("appstore") == "ios") {
			Application.OpenURL (PlayerPrefs.GetString ("rateGameLink_ios"));
			print ("rating on IOS");
		}



    }
}
