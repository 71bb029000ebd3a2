/*
 * Updates the stored best score from the last score, then shows both in the attached GUIText at
 * mid-height, with the font scaled to screen width.
 */
using UnityEngine;

public class GOScores : MonoBehaviour
{

	void Start()
	{
		int RecentScores = PlayerPrefs.GetInt("Recent Scores");
		int HighScores = PlayerPrefs.GetInt("High Scores");

		// With >=, a tie rewrites the same value. Missing keys read as 0, so on a first run the
		// recent score becomes the best.
		if (RecentScores >= HighScores)
		{
			PlayerPrefs.SetInt("High Scores", RecentScores);
		}


		int NewHighScores = PlayerPrefs.GetInt("High Scores");

		this.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width / 2,
                                                        26 * Screen.height / 50);

		this.GetComponent<GUIText>().text = "Score: " + RecentScores + "\nHigh Scores: " + NewHighScores;
		// Font is 24 at 320 pixels wide, so 640 pixels wide gives 48.
		this.GetComponent<GUIText>().fontSize = 24 * Screen.width / 320;

	}
}
