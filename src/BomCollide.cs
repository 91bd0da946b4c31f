/*
 * Keeps one object reference and ignores every collision it receives.
 */
using UnityEngine;

public class BomCollide : MonoBehaviour {
public GameObject Osnd;
public virtual void OnCollisionEnter( Collision col ) {
}
}
