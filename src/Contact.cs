/*
 * Toggles between two states each time this object collides with an object tagged "Finish". Each
 * such collision spawns the sound and spark prefabs, then starts or stops a named animation clip
 * on ObjAni. Once a second the object's material blinks between black and blue, or between black
 * and red, depending on the state. StateRun is the state that ShowMe and RunX both read.
 */
using UnityEngine;

[System.Serializable]
public class Contact : MonoBehaviour
{
	
	
	public GameObject ObjAni;
 
	public GameObject ObjSnd;
 
	public GameObject ObjSpark;
 
	/// <summary>
	/// 1 means running and 0 means stopped.
	/// </summary>
	public int StateRun;
 
	public string CrossFadeSt;
	
	public Contact () 
	{
		CrossFadeSt = "ARotateY";
	}

	public virtual void Start ()
	{
		RunX();
		InvokeRepeating("ShowMe", 1, 1);
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void ShowMe ()
	{
		if(StateRun == 0){
			if(gameObject.renderer.material.color == Color.black)
				gameObject.renderer.material.color = Color.blue;
			else
				gameObject.renderer.material.color = Color.black;
		}		
		else{
			if(gameObject.renderer.material.color == Color.black)
				gameObject.renderer.material.color = Color.red;
			else
				gameObject.renderer.material.color = Color.black;
		}			
	}
	
	public virtual void RunX ()
	{
		if(StateRun == 1)
			ObjAni.animation.CrossFade(CrossFadeSt);
		else
			ObjAni.animation.Stop(CrossFadeSt);
	}
	
	public virtual void OnCollisionEnter (Collision col)
	{
		if(col.gameObject.tag == "Finish"){
			
			Instantiate(ObjSnd, transform.position, transform.rotation);
			Instantiate(ObjSpark, transform.position, transform.rotation);
			// 1 becomes 0 and any other value becomes 1, so RunX then applies the new state.
			if(StateRun == 1)
				StateRun = 0;
			else
				StateRun = 1;
			RunX();
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
