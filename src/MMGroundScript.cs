/*
 * Destroys the parent object of anything that collides with this ground.
 */
using UnityEngine;

public class MMGroundScript : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
		void OnCollisionEnter2D(Collision2D collidedWithObject){
			Destroy (collidedWithObject.gameObject.GetComponentInParent<Transform>().parent.gameObject);
		}
}
