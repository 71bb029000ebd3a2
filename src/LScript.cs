/*
 * Initializes the Facebook SDK if needed, then loads scene 1 on the 120th Update.
 */
using UnityEngine;

public class LScript : MonoBehaviour {
	public int loading;
	void Awake () {
				if (!FB.IsInitialized) {
					FB.Init (SetInit, OnHideUnity);
				} else if (!FB.IsLoggedIn) {

				}
	}

	void Start () {
	
	}

	void Update () {
		loading++;
		// This counts frames rather than time, so at 60 fps the delay is two seconds.
		if (loading == 120) {
			Application.LoadLevel(1);
		}
	}

	void SetInit () {
		enabled = true;
	}

	/// <summary>
	/// Pauses while the Facebook SDK hides the game.
	/// </summary>
	void OnHideUnity (bool isGameShown)
	{
		if (!isGameShown)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
}
