/*
 * Holds a runnable flag, true by default, that Toggle overwrites.
 */
using UnityEngine;

public class isRunable : MonoBehaviour {

public bool blb_Runable = true;

public void Toggle(bool blb) {
	blb_Runable = blb;
}
}
