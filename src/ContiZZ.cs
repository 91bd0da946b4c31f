/*
 * Makes a GUI texture act as a button. A single-touch press that hits the texture, or a mouse
 * click, flashes the texture black and spawns a sound prefab. It then sends the "Main Camera"
 * object the scene number stored in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ContiZZ : MonoBehaviour
{
	
	public GameObject osound;
	
	private int SceneNX;
	
	public ContiZZ () 
	{
	}

	public virtual void Update ()
	{
		// Gestures with more than one touch are ignored.
		if(Input.touchCount == 1){
     		Touch touch = Input.touches[0];
     		if(touch.phase == TouchPhase.Began){
        		if (this.guiTexture.HitTest(touch.position)){
            			OnMouseDown ();
            		}
        	}
		}	
	}
	
	public virtual void OnMouseDown ()
	{
		StartCoroutine (LoadScnV ());
	}
	
	public virtual IEnumerator LoadScnV ()
	{
		Color VarColor;
		// This is 0 if the key was never saved.
		SceneNX = PlayerPrefs.GetInt ("SceneNX");
		VarColor = guiTexture.color;
		guiTexture.color = Color.black;
		yield return new WaitForSeconds (0.01f);
		Instantiate (osound, transform.position, transform.rotation);
		guiTexture.color = VarColor;
		GameObject.Find ("Main Camera").SendMessage ("LoadSceneForLevel", SceneNX);
	}
	
	public virtual void Main ()
	{
	}
	
}
