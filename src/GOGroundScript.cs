/*
 * When something collides with the ground, destroys that object's parent, so the whole group it
 * belongs to goes with it.
 */
using UnityEngine;

public class GOGroundScript : MonoBehaviour

{

    void Start()
    {


    }

    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D collidedWithObject)
    {



        Destroy(collidedWithObject.gameObject.GetComponentInParent<Transform>().parent.gameObject);



    }

}
