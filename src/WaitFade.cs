/*
 * After SecNum seconds, it loads Scene0001 if Xman is 0, after a fadeOut message and a 2-second
 * pause; otherwise it loads Scene00 at once.
 */
using UnityEngine;
using System.Collections;

public class WaitFade : MonoBehaviour {
	public float SecNum = 25;
	public int Xman;
	public IEnumerator Start () {
		yield return new WaitForSeconds(SecNum);
		if(Xman == 0){
			GameObject.Find("Main Camera").SendMessage("fadeOut");
			yield return new WaitForSeconds(2);
			Application.LoadLevel("Scene0001");	
		}else
			Application.LoadLevel("Scene00");
	}
	
}
