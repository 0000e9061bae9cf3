using UnityEngine;

public class CheckPoint : MonoBehaviour
{

    bool icon;
    public GameObject arrow;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
      
    }
    /// <summary>
    /// Hides the arrow once an object tagged "Player" enters this trigger.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            arrow.SetActive(false);
        }
    }
   
}
