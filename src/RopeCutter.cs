using UnityEngine;

/// <summary>
/// Main Camera's rope cutter. ToggleViewCut tells it the mode through ChangeCtrl: 0 is cut mode (as
/// at the start), 1 view mode. In cut mode a one-finger touch that begins or moves over a rope
/// piece (tagged Respawn) cuts that piece; in view mode nothing is cut.
/// </summary>
public class RopeCutter : MonoBehaviour {
	public int Ctrl = 0;

	public void ChangeCtrl (int CtrlX) {
		Ctrl = CtrlX;
	}

	public void Update () {
		if (Ctrl == 0 && Input.touchCount == 1) {
			Touch t = Input.touches[0];
			if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved) {
				RaycastHit hit;
				if (Physics.Raycast(camera.ScreenPointToRay(t.position), out hit) && hit.collider.gameObject.tag == "Respawn")
					Destroy(hit.collider.gameObject);
			}
		}
	}
}
