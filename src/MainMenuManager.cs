/*
 * Drives the main menu. Start sets up the ad networks, shows a bottom banner, resets time scale to
 * 1, caps the frame rate at 60 and caches the OffPanel pref. Update hides a panel when that flag
 * is 1, and on Escape it opens the exit dialog with an interstitial. The remaining methods are
 * button handlers for scene changes, store links and quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;
using ChartboostSDK;

public class MainMenuManager : MonoBehaviour
{
    int offPanel;
    public GameObject ExitMenu;
    public GameObject panelof;
    private bool isGdprConsentGiven;

    // Use this for initialization
    void Start ()
    {
        HeyzapAds.SetGdprConsent(isGdprConsentGiven);
        CBExternal.cacheInterstitial(CBLocation.Default);        
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZIncentivizedAd.Fetch();
        HZBannerShowOptions Options = new HZBannerShowOptions { Position = "bottom" };
        HZBannerAd.ShowWithOptions(Options);
        // Restores normal time in case an earlier scene left it at 0, as Pause does.
        Time.timeScale = 1;
        offPanel = PlayerPrefs.GetInt("OffPanel");
        PlayerPrefs.SetInt("OffPanel", offPanel);
        Debug.Log(offPanel);
        Application.targetFrameRate = 60;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(offPanel == 1)
        {
           panelof.SetActive(false);
        }
       
        // Fires once per press, so the interstitial is requested once.
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Escape))
        {
            ExitMenu.SetActive(true);
            Chartboost.showInterstitial(CBLocation.Default);
        }
    }

    
    public void PlayGame()
    { 
         SceneManager.LoadScene("Selection");      
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }

    public void Feedback()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ww2battleground.frontierwar.countershooter.survival");
    }
    public void YesExit()
    {
        Application.Quit();
    }

    public void NoExit()
    {
        // Only hides the dialog; the menu keeps running.
        ExitMenu.SetActive(false);
    }
}
