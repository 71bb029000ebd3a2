/*
 * Destroys the parent of anything that hits this wall or enters its trigger, removing the whole
 * parent object either way.
 */
using UnityEngine;

public class WallCollider : MonoBehaviour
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

    void OnTriggerEnter2D(Collider2D other)
    {


        // GetComponentInParent<Transform> finds the object's own Transform first, so .parent is
        // its immediate parent.
        Destroy(other.gameObject.GetComponentInParent<Transform>().parent.gameObject);

    }

    }
