/*
 * Initializes the AppLovin SDK and shows one interstitial ad per app run, skipped whenever the
 * NoAdverts preference is 1. The static shown flag outlives scene loads, so later copies of this
 * object deactivate themselves in Awake.
 */
using UnityEngine;

public class AppLovingSettings: MonoBehaviour
{
    public static bool shown;
    public bool inEditor = false;

	void Awake () {
        if (shown)
            gameObject.SetActive(false);

        if (!shown)
        {
			//Turn Ads off
			if (PlayerPrefs.GetInt("NoAdverts") == 1) return;

            AppLovin.SetSdkKey(PlayerPrefs.GetString("appLovinSDKkey"));
            AppLovin.InitializeSdk();
        }

    }

    void Start() {

       if (inEditor)
       {
            print("IN EDITOR MODE - DISABLE FOR ADS");
       }

        if (!inEditor)
        {
			//Turn Ads off
			if (PlayerPrefs.GetInt("NoAdverts") == 1) return;
	
            if (!shown)
            {
                // Set before showing, so only the first instance shows an ad; in editor mode it
                // stays false.
                shown = true;
                ShowAd ();
                print("Showing AppLovin add");
            }
     	}

    }

    public void ShowAd()
    {
		//Turn Ads off
		if (PlayerPrefs.GetInt("NoAdverts") == 1) return;

        Debug.Log("Applovin showAd() called");
        AppLovin.ShowInterstitial();
    }

 }
