/*
 * Deactivates this object once it collides with an object named BinBNap.
 */
using UnityEngine;

public class RespawnHit : MonoBehaviour
{

public void OnCollisionEnter (Collision col) 
{
	if (col.gameObject.name=="BinBNap")
	{
		gameObject.active = false;
	}
}


}
