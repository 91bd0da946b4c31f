/*
 * Handles the same bomb countdown and collision routing as BomHit, but Start sets up the scene
 * itself. It moves the TSoundOn GUI texture to the bottom-right corner, doubles the game speed and
 * turns blb_timer on without consulting the camera. BombScore and BombBum hide the bomb and clear
 * blb_timer as in BomHit, but neither reports to the camera. Only BombBum still sends the
 * explosion message.
 */
using UnityEngine;
using System.Collections;

public class Bomhit00 : MonoBehaviour {
public GameObject flam;
public GameObject osound;
public GameObject osndscore;
public TextMesh TxtTimer;
public GameObject oLight;
bool blb_timer;
public int RedBom;
public float Timer;
public float NTimer = 3;
private GameObject oGame;
public GameObject PointPlus;
public GameObject PivotCam;


public virtual void Start () {
	oGame = GameObject.Find("TSoundOn");

	Rect guiRect = oGame.guiTexture.pixelInset;
	// Sets the inset's left edge one texture width in from the screen's right edge, so the texture
	// sits flush right.
	guiRect.x = Screen.width - oGame.guiTexture.pixelInset.width;
	oGame.guiTexture.pixelInset = guiRect;

	Rect guiRectY = oGame.guiTexture.pixelInset;
		guiRectY.y = 0;
		oGame.guiTexture.pixelInset = guiRectY;

		// Scaled time now runs at twice real speed. The two-second ShowTime repeat fires about
		// once per real second, and timeSinceLevelLoad / 2 tracks real seconds.
		Time.timeScale = 2f;

		blb_timer = true;

	if(Timer > 0)
	InvokeRepeating("ShowTime", 2, 2);
	else
	TxtTimer.active = false;
}

public virtual void ShowTime () {
	float curTime = 0;

	if (blb_timer) { 
		// With Timer 30, ten real seconds in means 20 scaled seconds, and 30 - 10 = 20.
		curTime = Timer - Time.timeSinceLevelLoad /2;

	// For curTime 125, the minutes are Floor(125.5 / 60) = 2 and the seconds 5, shown as 2:05.
	if (Mathf.RoundToInt (curTime - 60 * Mathf.Floor ((curTime + 0.5f) / 60)) >= 10)
		TxtTimer.text = "" + Mathf.Floor ((curTime + 0.5f) / 60) + ":"	+ Mathf.RoundToInt (curTime - 60 * Mathf.Floor ((curTime + 0.5f) / 60));
	else
		TxtTimer.text = "" + Mathf.Floor ((curTime + 0.5f) / 60) + ":0"	+ Mathf.RoundToInt (curTime - 60 * Mathf.Floor ((curTime + 0.5f) / 60));

	// Unlike BomHit, the last countdown text stays on screen after it runs out.
	if (curTime < 0) {
		blb_timer = false;
		BombBum ();
	}
	}
}

public virtual void OnCollisionEnter( Collision col ) {
	if (RedBom == 1) {
		// Same routing as BomHit: Respawn-tagged objects are ignored, and RedBom picks the branch.
		if (col.gameObject.tag != "Respawn") 
			if (col.gameObject.name == "BinBNap")
				BombScore ();
		else if (col.gameObject.name == "BinBDe")
				Debug.Log ("");
		else BombBum ();
		}else if (RedBom == 2) {
		Debug.Log ("");
		} else {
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

	if (this.gameObject.name != "BombFake") {
		blb_timer = false;
		Instantiate (osndscore, transform.position, transform.rotation);

		Instantiate (PointPlus, transform.position, PivotCam.transform.rotation);

		g = transform.FindChild ("BombCap");
		g.active = false;

		g = transform.FindChild ("Timer");
		g.active = false;

		// No score is sent to the camera here, unlike BomHit.
		this.gameObject.active = false;
		
	}
}

public virtual void BombBum () {
	

	Transform g = null;

	if (this.gameObject.name != "BombFake") {
		blb_timer = false;
		Instantiate (flam, transform.position, transform.rotation);
		Instantiate (osound, transform.position, transform.rotation);
		// The camera still gets the explosion position, though no loss message follows.
		GameObject.Find ("Main Camera").SendMessage ("SpawnExplosionX", gameObject.transform);

		float R = 500;
		float BombPwr = 2000;
		
		Vector3 bPos = transform.position;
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


	}

}

public virtual IEnumerator ActivateBomb () {
	

	// WaitForSeconds uses scaled time, so the default 3 passes in about 1.5 real seconds after
	// Start has doubled the game speed.
	yield return new WaitForSeconds (NTimer);

	if (blb_timer) {
		BombBum();
	}
}
}
