/*
 * Sets the cloud's rigidbody moving left at one unit per second.
 */
using UnityEngine;

public class GPCloudScript : MonoBehaviour {

	void Start () {
	rigidbody2D.velocity = new Vector2(-1,0);
	}
	

	void Update () {
	
	}
}
