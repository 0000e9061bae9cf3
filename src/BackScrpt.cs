using ControlFreak2;
using ControlFreak2.Demos;
using ControlFreak2.NetworkDemo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Button handler that returns to the main menu scene by name.
/// </summary>
public class BackScrpt : MonoBehaviour {

    public void backBtn() {
        SceneManager.LoadScene("MainMenu");
    }

}
