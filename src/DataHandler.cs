using UnityEngine;

public class DataHandler : MonoBehaviour
{

    public static int carSel;
    static DataHandler instance;

    private void Awake()
    {
        // Survives scene loads so the choice can be read in the level scene; the copy kept from an
        // earlier visit is released, so only one stays.
        if (instance != null) Destroy(instance.gameObject);
        instance = this;
        DontDestroyOnLoad(gameObject);
    }
    void Start ()
    {
        // Resets to truck 1 whenever this object starts.
        carSel = 1; 
	}

    public void selectCar(int car)
    {
        carSel = car;
    }
    
}
