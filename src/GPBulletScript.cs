/*
 * Launches a bullet toward the pointer when it spawns and resolves what it hits. Hitting an
 * "enemy" sprite adds 1 to the shared score on GPScript, found through the object named "GP";
 * hitting a "friend" sprite takes away 5.
 */
using UnityEngine;

[RequireComponent(typeof (AudioSource))]

public class GPBulletScript : MonoBehaviour {
	public AudioSource bird;
	public AudioSource crow;

	void Start () {
		if (Input.mousePresent) {
			Vector2 direction;
			// The bullet-minus-pointer vector is negated, so the velocity points from the bullet
			// to the pointer at speed 50. For example, a bullet at (0,0) and a mouse at (3,4) give
			// (-0.6,-0.8) after normalizing, which becomes a velocity of (30,40).
			Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			direction.x = transform.position.x  - mousePos.x ;
			direction.y = transform.position.y  - mousePos.y ;
			direction = direction.normalized; 
			rigidbody2D.velocity =  -direction * 50;
		}

		// This only fires if the first touch ends on the spawn frame. When it does, it overrides
		// any velocity the mouse branch set.
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Ended) {
				Vector2 direction;
				Vector2 touchPos = Camera.main.ScreenToWorldPoint(touch.position);
				direction.x = transform.position.x  - touchPos.x ;
				direction.y = transform.position.y  - touchPos.y ;
				direction = direction.normalized; 
				rigidbody2D.velocity =  - direction * 50 ; 
			}
		}

	}

	void Update () {

	}
	void OnTriggerEnter2D(Collider2D collidedWithObj){
		// Both the sprite lookup and the Destroy act on the hit object and its parents.
		// GetComponentInParent<Transform>() returns the object's own transform, so .parent is its
		// immediate parent.
		if(collidedWithObj.gameObject.GetComponentInParent<SpriteRenderer>().sprite.name == "enemy"){
			Destroy (collidedWithObj.gameObject.GetComponentInParent<Transform>().parent.gameObject);
			AudioSource.PlayClipAtPoint(crow.clip, Vector3.zero);
			GameObject core = GameObject.Find("GP");
			GPScript script = core.GetComponent <GPScript>();
			script.scores += 1; 
			Debug.Log(script.scores);
		}

		if(collidedWithObj.gameObject.GetComponentInParent<SpriteRenderer>().sprite.name == "friend"){
			Destroy(collidedWithObj.gameObject.GetComponentInParent<Transform>().parent.gameObject);
			AudioSource.PlayClipAtPoint(bird.clip, Vector3.zero);

			GameObject core = GameObject.Find("GP");
			GPScript script = core.GetComponent <GPScript>();
			script.scores -= 5; 
		}
		// On every trigger contact, matched or not, the bullet destroys its own parent object.
		Destroy (gameObject.GetComponentInParent<Transform>().parent.gameObject);
	}

}
