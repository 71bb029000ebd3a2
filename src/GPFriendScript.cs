/*
 * Starts the friend moving left at three units per second.
 */
using UnityEngine;

public class GPFriendScript : MonoBehaviour {

	void Start () {
		rigidbody2D.velocity = new Vector2(-3, 0);
	}

	void Update () {

	}

}
