/*
 * Clicking the object pauses play: it shows an interstitial if one is ready, stops time, mutes
 * audio and swaps the controls for the pause menu. Start unmutes audio.
 */
using UnityEngine;
using Heyzap;

public class Pause : MonoBehaviour
{
    public GameObject pausemenu;
    public GameObject controlsoff;
    private float deltaTime = 0.0f;

    public static string OutputMessage
    {
        set => outputMessage = value;
    }

    void Start()
    {
        AudioListener.pause = false;
    }

    void Update()
    {
        // Smoothed frame time: each frame it moves 10% toward the new delta.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

   public void OnMouseDown()
    {
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        Time.timeScale = 0;//To stop motion of everything
        AudioListener.pause = true;
        pausemenu.SetActive(true);
        controlsoff.SetActive(false);
    }
    private static string outputMessage = string.Empty;
}
