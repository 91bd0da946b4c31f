/*
 * Spins the attached rigidbody about its vertical axis with fixed torque.
 */
using UnityEngine;

public class BaseAddForce : MonoBehaviour {

	public virtual void Start () {
	}
	
	public virtual void FixedUpdate () {
	rigidbody.AddTorque(0, 450, 0);	
	}
}
