/*
 * Opens the URL in StrX when a touch begins on this GUITexture: it darkens briefly, spawns the
 * osound object and restores the colour.
 */
using UnityEngine;
using System.Collections;

public class OpenUrlSt : MonoBehaviour {
	
	public string StrX = string.Empty;
	public GameObject osound;
	
	void Update () {
		foreach (Touch touch1 in Input.touches) {
			if (touch1.phase == TouchPhase.Began) {
				// A separate coroutine starts for every touch that begins on the texture in the
				// same frame.
				if (guiTexture.HitTest(touch1.position)) {
					StartCoroutine(OnMouseDown());
				}
			}
		}
	}
	
	IEnumerator OnMouseDown() {
		Color VarColor;
		
		VarColor = guiTexture.color;
		// The original colour is saved first so that it can be restored after the flash.
		guiTexture.color = Color.black;
		
		yield return new WaitForSeconds(.01f);
		
		Instantiate(osound, transform.position, transform.rotation);
		
		guiTexture.color = VarColor;
		
		Application.OpenURL(StrX);
	}
}
