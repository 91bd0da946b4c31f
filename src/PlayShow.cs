/*
 * Blinks the renderer off and on, 1.5 s in total, then destroys the object Len−1.5 s later. The
 * object therefore lives Len seconds, or 2 s by default.
 */
using UnityEngine;
using System.Collections;

public class PlayShow : MonoBehaviour {
public float Len = 2f ;	//表示時間
public IEnumerator Start () {
	yield return new WaitForSeconds(0.8f);
	renderer.enabled = false;
	yield return new WaitForSeconds(0.4f);
	renderer.enabled = true;
	yield return new WaitForSeconds(0.2f);
	renderer.enabled = false;
	yield return new WaitForSeconds(0.1f);
	renderer.enabled = true;
	Destroy(gameObject, Len-1.5f);
  }   
}
