/*
 * Pinch zoom on the camera field of view, run only while the ToggleViewCut on TControl has Ctrl 1.
 */
using UnityEngine;

public class ZoomCam : MonoBehaviour {
	public float speed = 5;
	
	public void Update (){
		ToggleViewCut sc = GameObject.Find ("TControl").GetComponent<ToggleViewCut> ();
		if(sc.Ctrl==1)ApplyPinchZoom();
	}	
	
	public void ApplyPinchZoom () {
		if (Input.touchCount == 2){ 
			
			if (Input.GetTouch(0).phase == TouchPhase.Moved) 
				if (Input.GetTouch(1).phase == TouchPhase.Moved) { 
					Vector2 touchOne; 
					Vector2 touchTwo; 
			    	float moveDistMag = 5.0f; 
			    	float deltaMagnitudeDiff = 0; 
				   
			    	touchOne = Input.GetTouch(0).position - Input.GetTouch(1).position; 
			    	// The separation one frame earlier, found by taking away each touch's
			    	// movement.
			    	touchTwo = (Input.GetTouch(0).position-Input.GetTouch(0).deltaPosition)  
			    				- (Input.GetTouch(1).position - Input.GetTouch(1).deltaPosition); 
				   
					deltaMagnitudeDiff = touchOne.magnitude - touchTwo.magnitude; 
				   
					// If the fingers close by 4.5 pixels or more, the view widens by 0.01*speed
					// (0.05 at speed 5), clamped to 20-80.
					if ((deltaMagnitudeDiff + moveDistMag) <= .5f)
					camera.fieldOfView = Mathf.Clamp( camera.fieldOfView + .01f * speed , 20, 80);
					// Any change above -4, even zero, narrows the view instead.
					if ((deltaMagnitudeDiff + moveDistMag) > 1) 
					camera.fieldOfView = Mathf.Clamp( camera.fieldOfView - .01f * speed , 20, 80);

				} 
		} 
	} 
}
