using UnityEngine;

public class DataHandler : MonoBehaviour
{

    public static int carSel;

    private void Awake()
    {
        // Survives scene loads so the choice can be read in the level scene.
        DontDestroyOnLoad(gameObject);
    }
    void Start ()
    {
        // Resets to truck 1 whenever this object starts.
        carSel = 1; 
	}

    public void selectCar(int a)
    {
        carSel = a;
    }
    
}
