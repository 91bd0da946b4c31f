using UnityEngine;

/// <summary>
/// Pins the texture's anchor to the bottom-left of the screen so that its pixelInset acts as plain
/// screen pixels.
/// </summary>
public class LevelLoader : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		int myX = 0;
		Vector3 position = guiTexture.transform.position;
		position.x = myX;
		guiTexture.transform.position = position;
		
		int LevelY = 0;
		position = guiTexture.transform.position;
		position.y = LevelY;
		guiTexture.transform.position = position;
		
		// Negates the current inset x, so an inset x of -64 becomes 64.
		float LevelX = (-(guiTexture.pixelInset.x));
		Rect inset = guiTexture.pixelInset;
		inset.x = LevelX;
		guiTexture.pixelInset = inset;
		// Integer division. On a 1080-pixel screen the inset y becomes -270, which puts the lower
		// part of the texture below the screen edge.
		int Chickened = -Screen.height/4;
		inset = guiTexture.pixelInset;
		inset.y = Chickened;
		guiTexture.pixelInset = inset;
	}
	
	public void LoadingGame(string SceneSt) {
		int myX = 0;
		Rect inset = guiTexture.pixelInset;
		inset.x = myX;
		guiTexture.pixelInset = inset;
		
		// On an 800-pixel screen this gives 640, set just before the scene is loaded.
		int LevelY = Screen.height*4/5;
		inset = guiTexture.pixelInset;
		inset.y = LevelY;
		guiTexture.pixelInset = inset;
		
		Application.LoadLevel(SceneSt);
	}
}
