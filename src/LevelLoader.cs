/*
 * Pins the GUI texture to the screen origin on start with its inset pushed a quarter screen down;
 * LoadingGame lifts it to four fifths of screen height, then loads the named scene.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Vector3 position = guiTexture.transform.position;
		position.x = 0;
		guiTexture.transform.position = position;
		
		position = guiTexture.transform.position;
		position.y = 0;
		guiTexture.transform.position = position;
		
		Rect inset = guiTexture.pixelInset;
		// Negates the current offset, so x = 50 becomes -50.
		inset.x = -guiTexture.pixelInset.x;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = -Screen.height/4;
		guiTexture.pixelInset = inset;
	}
	
	public void LoadingGame(string SceneSt) {
		Rect inset = guiTexture.pixelInset;
		inset.x = 0;
		guiTexture.pixelInset = inset;
		
		inset = guiTexture.pixelInset;
		// Integer math: a 600-pixel screen gives 480.
		inset.y = Screen.height*4/5;
		guiTexture.pixelInset = inset;
		
		Application.LoadLevel(SceneSt);
	}
}
