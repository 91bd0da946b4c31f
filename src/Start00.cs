/*
 * Spawns one copy of osound at this object's position and rotation when the scene starts.
 */
using UnityEngine;

[System.Serializable]
public class Start00 : MonoBehaviour 
{
	public GameObject osound;
	
	// Use this for initialization
	public void Start() 
	{
		Instantiate(osound, transform.position, transform.rotation);
	}
}
