using UnityEngine;

[System.Serializable]
public class DataImplementor : MonoBehaviour {
	public DataImplementor () {}
	
	/// <summary>
	/// Unity calls these by name; the empty bodies leave the component inert.
	/// </summary>
	public new void Start () {}
	
	public new void Update () {}
	
	public new void Main () {}
}
