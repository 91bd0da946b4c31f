/*
 * Plays myClip once and removes the object after Len seconds, but only while SoundOff on TSoundOn
 * is 0. Otherwise it removes the object at once in silence.
 */
using UnityEngine;

public class PlaySnd : MonoBehaviour {
public AudioClip myClip;	//サウンド
public float Len = 1f ;	//表示時間
public void Start () {
    SoundOnOff oSnd=GameObject.Find("TSoundOn").GetComponent<SoundOnOff>();
	if(oSnd.SoundOff==0){
		audio.PlayOneShot(myClip);
		Destroy(gameObject, Len);
	}else{
		Destroy(gameObject);
	}
  }   
}
