using UnityEngine;

public class Rotate : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Spins at 800 degrees per second around the Y axis.
        transform.Rotate(0f, Time.deltaTime * 800f, 0f);
	}
}
