/*
 * At scene start, reads the vehicle number stored in the static DataHandler.carSel. It then
 * activates the matching truck and its control set and hides the other two of each.
 */
using UnityEngine;

public class DataImplementation : MonoBehaviour
{
    public int carSelected;
    public GameObject Truck1;
    public GameObject Truck2;
    public GameObject Truck3;

    public GameObject Truck1Btns;
    public GameObject Truck2Btns;
    public GameObject Truck3Btns;

    // Use this for initialization
    void Start ()
    {

        // carSel is static, so a value set by selectCar in an earlier scene is still present here.
        carSelected = DataHandler.carSel;
        // A value outside 1 to 3 matches no branch, which leaves every truck and button set as the
        // scene authored it.
        if ( carSelected == 1)
        {
            Truck1.SetActive(true);
            Truck2.SetActive(false);
            Truck3.SetActive(false);

            Truck1Btns.SetActive(true);
            Truck2Btns.SetActive(false);
            Truck3Btns.SetActive(false);
           
        }
        else if (carSelected == 2)
        {
            Truck1.SetActive(false);
            Truck2.SetActive(true);
            Truck3.SetActive(false);

            Truck1Btns.SetActive(false);
            Truck2Btns.SetActive(true);
            Truck3Btns.SetActive(false);
  
        }
        else if (carSelected == 3)
        {
            Truck1.SetActive(false);
            Truck2.SetActive(false);
            Truck3.SetActive(true);

            Truck1Btns.SetActive(false);
            Truck2Btns.SetActive(false);
            Truck3Btns.SetActive(true);
          
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    
    
    
}
