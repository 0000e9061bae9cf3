using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;

public class LevelLoad : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        HZBannerAd.Hide();
        HZIncentivizedAd.Fetch();
    }

    public void LoadLevel(int level)
    {
        // Loads by build index, so the build scene order sets which level each number opens.
        Application.LoadLevel(level);

      
    }    
    public void levlselctn()
    {
        SceneManager.LoadScene("level_selection_spider");
    }
    public void rewardedVdeo()
    {
        // Points are added only once the video is watched to the end. Nothing happens if no ad is ready.
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.SetDisplayListener(delegate (string adState, string adTag)
            {
                if (adState == "incentivized_result_complete")
                {
                    PlayerPrefs.SetInt("Highscore", PlayerPrefs.GetInt("Highscore") + 30);
                }
            });
            HZIncentivizedAd.Show();
        }
    }
}
