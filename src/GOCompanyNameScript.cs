/*
 * Centres the attached GUIText horizontally at 47/50 of screen height when the object starts, e.g.
 * y = 451 on a 480-pixel-high screen.
 */
using UnityEngine;


public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(System.Type type)
	{
	}
}


public class GOCompanyNameScript : MonoBehaviour 
{	 
		 
    void Start()
    {

        this.guiText.pixelOffset = new Vector2(Screen.width / 2,47 * Screen.height / 50);


    }

    void Update()
    {

    }

}
