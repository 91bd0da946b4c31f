/*
 * Spins CamPivot around the vertical axis from horizontal finger drags, but only while the
 * ToggleViewCut on TControl has Ctrl set to 1.
 */
using UnityEngine;

public class RotateCam : MonoBehaviour
{
	public float speed = 5.0f;
	public GameObject CamPivot;

public void Update() 
{
		ToggleViewCut ToggleViewCut = GameObject.Find("TControl").GetComponent<ToggleViewCut>();
		if (ToggleViewCut.Ctrl == 1)
		{
			Rot();
		}

}

public void Rot () 
{
	  
	Vector3 dir = Vector3.zero;  
      
	dir.x = -Input.acceleration.y; 
	dir.z =  Input.acceleration.x;  
      
 	if(dir.sqrMagnitude > 1)    dir.Normalize();
      
	dir *= Time.deltaTime;   
      
	if (Input.touchCount==1)
	{
   		if(Input.GetTouch(0).phase==TouchPhase.Moved)   
      	{  
      		Vector2 TPos = Input.GetTouch(0).deltaPosition;
      		// The turn in degrees is deltaX × speed × deltaTime × 0.01; for example, 100 px × 5 ×
      		// 0.02 × 0.01 gives 0.1°. Zeroing z afterwards removes any roll.
      		CamPivot.transform.Rotate(-Vector3.down * TPos.x * speed * Time.deltaTime * 0.01f);
      		Vector3 pivotAngles = CamPivot.transform.eulerAngles;
      		pivotAngles.z = 0;
      		CamPivot.transform.eulerAngles = pivotAngles;
      	}
	 }
    
}
}
