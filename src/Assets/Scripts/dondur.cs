using UnityEngine;

public class dondur : MonoBehaviour
{
	/// <summary>
	/// Degrees added per frame on each axis, so the spin speed depends on frame rate.
	/// </summary>
	public Vector3 pos;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{  this.transform.Rotate (pos.x, pos.y, pos.z); }
}
