using UnityEngine;

public class PauseSetting : MonoBehaviour {
 public GUISkin guiSkin; // set this value in the inspector to have different gui skins for each scene
 public float nativeVerticalResolution = 1200.0f; // this is the vertically needed space in order to draw the gui
 public bool isPaused = true; // the pause gui is turned on or off (on by default)
 
 

 public void Update () {
  if ( Input.GetKeyDown("escape") && !isPaused ){
   print ("Paused");
   // Zero halts physics and animation, but OnGUI still runs, so the buttons keep responding.
   Time.timeScale = 0; // set timescale to 0 which means no physics calculations and no animations are playing. You might want to do things like turn off the music here too.
   isPaused = true;
   Debug.Log ("Time.timeScale:"+Time.timeScale);
  } else if ( Input.GetKeyDown("escape") && isPaused ){
   print ("Unpaused");
   Time.timeScale = 2; // set timescale back to 2 which is normal
   isPaused = false;
   Debug.Log ("Time.timeScale:"+Time.timeScale);
  }
 }

 public void OnGUI (){
  GUI.skin = guiSkin; // assign the skin in the variable to the GUI.skin object, so unity will then draw all of the gui in that skin, until we set it back to null or choose a different skin
  
  // Scales the GUI so 1200 units fill the screen height; on a 600-pixel screen the factor is 0.5,
  // so the button at y 480 draws at 240.
  GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 (Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));
  

  // only get any input or draw the gui on screen when we are paused
  if ( isPaused ) {
   
   // pause gui buttons and code when we press them:
    if( GUI.Button( new Rect( Screen.width/2, 480, 140, 70 ), "Back to Scenes","button" )) {
     print ("Back to Scenes");
     Application.LoadLevel("Scene01");
     Time.timeScale = 1;
    }
    if( GUI.Button( new Rect( Screen.width/2, 560, 140, 70 ), "Restart","button" )) {
     print ("Restart");
     // The time scale set after this call keeps the restarted scene from loading paused.
     Application.LoadLevel("Scene02");
     Time.timeScale = 2; // set timescale back to 2 which is normal
     isPaused = false;
    }
    if( GUI.Button( new Rect( Screen.width/2, 640, 140, 70 ), "Continue","button" )) {
     print ("Continue");
     Time.timeScale = 2; // set timescale back to 2 which is normal
     isPaused = false;
    }
  }
 }
}
