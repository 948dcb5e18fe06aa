/*
 * Follows the player's x, z and rotation each frame while keeping its own height.
 */
using UnityEngine;

public class RadarCamera : MonoBehaviour {
	
	public Transform player;
	
	void Update () {
        transform.position = new Vector3(player.position.x, transform.position.y, player.position.z);
		transform.rotation = player.rotation;
	}
}
