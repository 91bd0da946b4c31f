/*
 * Runs a bomb that counts down on a text mesh and either scores or explodes, depending on what it
 * hits. Start copies blb_timer from the StartScript on the Main Camera. When Timer is positive,
 * Start also repeats ShowTime every two seconds. ShowTime explodes the bomb once the countdown
 * drops below zero. Collisions go to BombScore, BombBum or the delayed ActivateBomb, chosen by
 * RedBom and the name of the object hit. Both BombScore and BombBum clear blb_timer and hide the
 * bomb, so later ticks and a pending ActivateBomb do nothing.
 */
using UnityEngine;
using System.Collections;

public class BomHit : MonoBehaviour {
public GameObject flam;
public GameObject osound;
public GameObject osndscore;
public TextMesh TxtTimer;
public GameObject oLight;
bool blb_timer;
public int RedBom;
public float Timer;
public float NTimer = 3;
public GameObject PointPlus;
public GameObject PivotCam;


public virtual void Start () {
	StartScript obj = GameObject.Find("Main Camera").GetComponent<StartScript>();
	
	blb_timer = obj.blb_timer;

	if(Timer > 0)
	InvokeRepeating("ShowTime", 2, 2);
	else
	TxtTimer.active = false;
}

public virtual void ShowTime () {
	float curTime = 0;

	if (blb_timer) { 
		// With Timer 60, twenty seconds of level time after load gives 60 - 10 = 50.
		curTime = Timer- Time.timeSinceLevelLoad /2;

	// Seconds under ten are zero-padded, so 65 shows as 1:05 rather than 1:5. Minutes follow the
	// rounded seconds, so 59.6 shows as 1:00 rather than 0:60.
	if (Mathf.RoundToInt (curTime - 60 * Mathf.Floor ((curTime + 0.5f) / 60)) >= 10)
		TxtTimer.text = "" + Mathf.Floor ((curTime + 0.5f) / 60) + ":"	+ Mathf.RoundToInt (curTime - 60 * Mathf.Floor ((curTime + 0.5f) / 60));
	else
		TxtTimer.text = "" + Mathf.Floor ((curTime + 0.5f) / 60) + ":0"	+ Mathf.RoundToInt (curTime - 60 * Mathf.Floor ((curTime + 0.5f) / 60));

	if (curTime < 0) {
		blb_timer = false;
		TxtTimer.text = "";
		BombBum ();
	}
	}
}

public virtual void OnCollisionEnter( Collision col ) {
	if (RedBom == 1) {
		// The else branches bind to the name test, so objects tagged Respawn are ignored. Any
		// other hit scores on BinBNap, does nothing on BinBDe and explodes on anything else.
		if (col.gameObject.tag != "Respawn") 
			if (col.gameObject.name == "BinBNap")
				BombScore ();
		else if (col.gameObject.name == "BinBDe")
				Debug.Log ("");
		else BombBum ();
		}else if (RedBom == 2) {
		// RedBom 2 ignores all collisions.
		Debug.Log ("");
		} else {
			// Other RedBom values score on BinBNap and arm a delayed explosion on Plane; any other
			// name does nothing.
			if (col.gameObject.tag != "Respawn") 
			if (col.gameObject.name == "BinBNap")
				BombScore ();
			else if (col.gameObject.name == "BinBDay")
				Debug.Log ("");
			else if (col.gameObject.name == "Plane")
				StartCoroutine (ActivateBomb ());
		}
}

public virtual void BombScore () {
	Transform g = null;

	// An object named BombFake never scores or explodes.
	if (this.gameObject.name != "BombFake") {
		blb_timer = false;
		Instantiate (osndscore, transform.position, transform.rotation);

		Instantiate (PointPlus, transform.position, PivotCam.transform.rotation);

		g = transform.FindChild ("BombCap");
		g.active = false;

		g = transform.FindChild ("Timer");
		g.active = false;

		this.gameObject.active = false;

		// The camera receives the 100-point score through SendMessage.
		GameObject.Find ("Main Camera").SendMessage ("Scoring", 100);
		
	}
}

public virtual void BombBum () {


	Transform g = null;

	if (this.gameObject.name != "BombFake") {
		blb_timer = false;
		Instantiate (flam, transform.position, transform.rotation);
		Instantiate (osound, transform.position, transform.rotation);
		GameObject.Find ("Main Camera").SendMessage ("SpawnExplosionX", gameObject.transform);

		float R = 500;
		float BombPwr = 2000;

		Vector3 bPos = transform.position;
		// Every rigidbody within 500 units is pushed outward from the bomb with an upward lift
		// modifier of 3.
		Collider[] Colliders = Physics.OverlapSphere (bPos, R);

		foreach(Collider C in Colliders) {
			if (C.rigidbody)
				C.rigidbody.AddExplosionForce (BombPwr, bPos, R, 3.0F);
		}

		g = transform.FindChild ("BombCap");
		g.active = false;

		g = transform.FindChild ("Timer");
		g.active = false;

		this.gameObject.active = false;
	


		 // The camera receives the loss through SendMessage with the value 2.
		 GameObject.Find ("Main Camera").SendMessage ("LostGame", 2);
	}
}

public virtual IEnumerator ActivateBomb () {
	

	yield return new WaitForSeconds (NTimer);

	// Explodes only if the bomb has not already scored or exploded and the copied timer flag was
	// on.
	if (blb_timer) {
		BombBum();
	}
}

}
