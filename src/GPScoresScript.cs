/*
 * Each frame, writes the score from GPScript on "GP" into this GUIText, with a font size of 24
 * scaled by Screen.width/320. Start places the text at the horizontal centre, 47/50 of the way up
 * the screen.
 */
using UnityEngine;

public class GPScoresScript : MonoBehaviour {

	void Start () {
	guiText.pixelOffset = new Vector2(Screen.width/2, (Screen.height)*47/50);
	}

	void Update () {
		GameObject core = GameObject.Find ("GP");
		GPScript script = core.GetComponent<GPScript>();
		guiText.text = script.scores.ToString( );
		GetComponent<GUIText>().fontSize = (24 * Screen.width/320); 
	}}
