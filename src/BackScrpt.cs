/*
 * A button handler that loads the main menu scene again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackScrpt : MonoBehaviour {

    public void backBtn() {
        SceneManager.LoadScene("MainMenu");
    }

}
