/*
 * Declares a serializable Unity component whose Start, Update and Main methods do nothing.
 */
using UnityEngine;

[System.Serializable]
public class DataImplementor : MonoBehaviour {
	public void Start () {}
	
	public void Update () {}
	
	public void Main () {}
}
