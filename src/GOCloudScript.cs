/*
 * Sends the cloud leftward at one world unit per second through its Rigidbody2D.
 */
using UnityEngine;

public class GOCloudScript : MonoBehaviour
{

	
		
    void Start()
    {
        this.rigidbody2D.velocity = new Vector2(-1, 0);
       


       
    }

    void Update()
    {

    }

    

    }
