/*
 * A button hook that hides the assigned panel when called.
 */
using UnityEngine;

public class Ok : MonoBehaviour
{
    public GameObject Panel;

    public void Off()
    {
        Panel.SetActive(false);
    }
}
