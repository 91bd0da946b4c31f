using UnityEngine;
using System.Collections;

/// <summary>
/// Main Camera's fade: fadeOut darkens the whole screen to black over FadeSec seconds, the two
/// seconds that its senders wait before the scene changes.
/// </summary>
public class FadeScreen : MonoBehaviour {
	public GUITexture FadeTexture;
	public float FadeSec = 2;

	public IEnumerator fadeOut () {
		float t = 0;
		FadeTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		FadeTexture.enabled = true;
		while (t < FadeSec) {
			t = t + Time.deltaTime;
			FadeTexture.color = new Color(0, 0, 0, Mathf.Clamp(t / FadeSec, 0, 1));
			yield return null;
		}
	}
}
