/*
 * Keeps one of three truck objects visible and records its number, 1 to 3, in carSelected. Start
 * shows the first truck, and each select method hides the other two before showing its own.
 */
using UnityEngine;

public class CarSelector : MonoBehaviour
{

    public GameObject Truck1;
    public GameObject Truck2;
    public GameObject Truck3;

   

    /// <summary>
    /// Always matches the shown truck; Start resets it to 1.
    /// </summary>
    public int carSelected;
    // Use this for initialization
    void Start ()
    {
        Truck1.SetActive(true);
        Truck2.SetActive(false);
        Truck3.SetActive(false);
       
        carSelected = 1;
    }
	
	public  void Truck1Select()
    {
        Truck1.SetActive(true);
        Truck2.SetActive(false);
        Truck3.SetActive(false);
        carSelected = 1;
    }

    public  void Truck2Select()
    {
        Truck1.SetActive(false);
        Truck2.SetActive(true);
        Truck3.SetActive(false);
       
        carSelected = 2;
    }

    public  void Truck3Select()
    {
        Truck1.SetActive(false);
        Truck2.SetActive(false);
        Truck3.SetActive(true);
        
        carSelected = 3;
    }

  
    
}
