using UnityEngine;

/// <summary>
/// Main Camera's explosion: SpawnExplosionX puts the Explosion prefab at the bomb's place.
/// </summary>
public class SpawnExplosion : MonoBehaviour {
	public GameObject Explosion;

	public void SpawnExplosionX (Transform BombX) {
		Instantiate(Explosion, BombX.position, BombX.rotation);
	}
}
