/*
 * Ends the run when an enemy lands on the ground, and the first time it offers a continue.
 * Reaching the continue pauses the game for a Yes/No dialogue. Yes plays an AdColony rewarded
 * video, or falls back to a Facebook login and app request. A successful reward turns ground
 * collisions back on and sets AdPlayed, so the next game over loads scene 3 with no second offer.
 * The score lives in GPScript, is copied into this script's field on each collision, and is
 * written to the "Recent Scores" preference.
 */
using UnityEngine;
using Facebook;

public enum ADCVideoZoneType{
	None,
	Interstitial,
	V4VC
}


[RequireComponent(typeof (AudioSource))]

public class GPGroundScript : MonoBehaviour {
	/// <summary>
	/// While this is false, enemies that land cause no game over. It is cleared when the continue
	/// is offered and set again once the reward succeeds.
	/// </summary>
	public bool isGroundCollisionOn = true;
		/// <summary>
		/// Once true, any later game over skips the offer and loads scene 3 directly.
		/// </summary>
		public bool AdPlayed;
		public int scores;
		public GUISkin GPSkin;		
		public AudioClip GameOver;

		public Texture cancelTexture;

		public bool showDialogue;

		// Use this for initialization
		void Awake () {
			Initialize();
			// Time.timeScale is global and carries over between scenes, so it is reset here in
			// case a paused state was left behind.
			Time.timeScale = 1;
				if (!FB.IsInitialized) {
					FB.Init (SetInit, OnHideUnity);
				}
			
	}

	void Start () {

	}
	// Update is called once per frame
	void Update () {
		//Save current scores for scores scene
		PlayerPrefs.SetInt ("Recent Scores", scores);

		// Game over also happens when the score copied from GPScript drops below zero. Unlike the
		// collision path, this branch leaves showDialogue untouched.
		if (PlayerPrefs.GetInt ("Recent Scores") < 0) {
			if(AdPlayed){
				GameObject core = GameObject.Find ("GP");
				GPScript script = core.GetComponent<GPScript>();
				scores = script.scores;
				PlayerPrefs.SetInt ("Recent Scores", scores);
				Time.timeScale = 1;
				Application.LoadLevel (3);
			}else{
				isGroundCollisionOn = false;
				playAd();
				PlayerPrefs.SetInt ("Recent Scores", scores);
			}


				
			}
		}



	void OnCollisionEnter2D(Collision2D collidedWithObject){
		// Only an enemy sprite that lands while collisions are on ends the run.
		if (collidedWithObject.gameObject.GetComponentInParent<SpriteRenderer>().sprite.name == "enemy" 
			&& isGroundCollisionOn) {

			//Save current scores for scores scene
			PlayerPrefs.SetInt ("Recent Scores", scores);


			// This is a second game over, after a reward was already granted.
			if(AdPlayed){
				GameObject core = GameObject.Find ("GP");
				GPScript script = core.GetComponent<GPScript>();
				scores = script.scores;
				PlayerPrefs.SetInt ("Recent Scores", scores);
				Time.timeScale = 1;
				Application.LoadLevel (3);
			}else{
				// This is the first game over. It disables further landings and raises the
				// dialogue that OnGUI draws.
				isGroundCollisionOn = false;
				showDialogue = true;
				playAd();
				PlayerPrefs.SetInt ("Recent Scores", scores);
			}
		

			AudioSource.PlayClipAtPoint (GameOver, Vector3.zero);
	}
		// The parent of every colliding object is removed. The score is then re-copied from
		// GPScript so the negative check in Update sees the current value.
		Destroy (collidedWithObject.gameObject.GetComponentInParent<Transform>().parent.gameObject);
		GameObject core_ = GameObject.Find ("GP");
		GPScript script_ = core_.GetComponent<GPScript>();
		scores = script_.scores;
		PlayerPrefs.SetInt ("Recent Scores", scores);
		}

	void playAd() {
	}

	/// <summary>
	/// While the dialogue is shown, the game stays paused and every size scales from a
	/// 320-pixel-wide layout. At Screen.width 640, fonts become 32 and buttons 100×60. The buttons
	/// sit 70 pixels left and right of centre, and the label sits 70 pixels above it.
	/// </summary>
	void OnGUI(){
		if( !isGroundCollisionOn && showDialogue){
			Time.timeScale =0;
			GUI.skin = GPSkin;
			GPSkin.button.fontSize = 16 * Screen.width / 320;
			GPSkin.label.fontSize = 16 * Screen.width / 320;

			
			float boxCenterX = Screen.width/2f;
			float boxCenterY = Screen.height/2f;		
			float Bwidth = 50f * Screen.width/320f;
			float Bheight = 30f * Screen.width/320f;
			
			float Bleft = boxCenterX - Bwidth/2;
			float Btop = boxCenterY  - Bheight/2;
			
			float Lwidth = 260f * Screen.width/320f;
			float Lheight = 25f * Screen.width/320f;
			
			float Lleft = boxCenterX - Lwidth/2;
			float Ltop = boxCenterY - Lheight/2;

			float Boffset = 35f * Screen.width/320f;
			float Loffset = 35f * Screen.width/320f;

						 GUI.Label (new Rect (Lleft,Ltop - Loffset , Lwidth, Lheight),"Game Over! Save ME! for an offer");
				// No resumes time and ends the run.
				if(GUI.Button(new Rect(Bleft - Boffset, Btop,Bwidth, Bheight),"No")){
				Time.timeScale=1;
				PlayerPrefs.SetInt ("Recent Scores", scores);
				Application.LoadLevel (3);
				Debug.Log("Clicked no");
			}
			 // Yes hides the dialogue and leaves time paused until an ad or Facebook callback
			 // resumes it.
			 if(GUI.Button(new Rect(Bleft + Boffset, Btop,Bwidth, Bheight),"Yes")){
				showDialogue = false;
				PlayerPrefs.SetInt ("Recent Scores", scores);
				PlayV4VCAd ("YOUR_ADCOLONY_V4VC_ZONE_ID", false, false);
				Debug.Log("Clicked yes");
			}
		}
	}

	void InitFBShareAction () {
		// Requests the "email" permission; AuthCallback continues the flow.
		FB.Login("email", AuthCallback);
		
	}
	
	// Call To Finally Initialize FB
	void SetInit () {
		// Called by FB.Init once the SDK is ready.
		enabled = true;
	}
	
	/// <summary>
	/// Pauses while the Facebook SDK hides the game and resumes when it returns.
	/// </summary>
	void OnHideUnity (bool isGameShown) {
		if (!isGameShown) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}
	
	
	/// <summary>
	/// A login leads to an app request and keeps the game paused until LogCallback runs. No login
	/// ends the run.
	/// </summary>
	void AuthCallback (FBResult result) {
		if (FB.IsLoggedIn) {
			FB.AppRequest("Play Crazy Crow with me, and Beat my Scores, if you can", null, null, null, null, string.Empty, string.Empty, LogCallback);
			Time.timeScale = 0;
		}
		else{
			PlayerPrefs.SetInt ("Recent Scores", scores);
			Time.timeScale = 1;
			Application.LoadLevel (3);
		}
	}
	
	
	void LogCallback (FBResult response) {
		Debug.Log (response.Text);
		// A response whose text contains both "to" and "request" counts as a sent request and
		// grants the same continue as a rewarded video. Any other response ends the run.
		if (response.Text.Contains ("to") && response.Text.Contains("request")){
			isGroundCollisionOn = true;
			PlayerPrefs.SetInt ("Recent Scores", scores);
			Time.timeScale = 1;
			AdPlayed = true;
		}
		else{
			PlayerPrefs.SetInt ("Recent Scores", scores);
			Time.timeScale = 1;
			Application.LoadLevel (3);
		}
	}


		/// <summary>
		/// Registers the two AdColony callbacks on this instance and configures the SDK with its
		/// app and zone IDs.
		/// </summary>
		public void Initialize(){
		AdColony.OnVideoFinished =  OnVideoFinished;
		AdColony.OnV4VCResult = OnV4VCResult;
		AdColony.Configure ("version:2.0,store:google","YOUR_ADCOLONY_APP_ID",new string[]{"YOUR_ADCOLONY_ZONE_ID"});
	}
	
	
	/// <summary>
	/// When an ad is available, prePopup chooses OfferV4VC over ShowV4VC, and the game pauses.
	/// Otherwise it falls back to the Facebook share. OnGUI passes false, so ShowV4VC is used.
	/// </summary>
	public void PlayV4VCAd(  string zoneID, bool prePopup, bool postPopup )
	{
		if (AdColony.IsV4VCAvailable( zoneID) ){
			Debug.Log ("Play AdColony V4VC Ad");
			if ( prePopup )
				AdColony.OfferV4VC( postPopup, zoneID );
			else
				AdColony.ShowV4VC( postPopup, zoneID );
			Time.timeScale = 0;
		}
		
		else {
			Debug.Log ("V4VC Ad Not Available");
			InitFBShareAction();
		}
		
	}
	
	
	/// <summary>
	/// Resumes time after any video, whether or not it was shown.
	/// </summary>
	void OnVideoFinished( bool ad_was_shown ){
		Debug.Log ("On Video Finished");
		PlayerPrefs.SetInt ("Recent Scores", scores);
		Time.timeScale = 1;
	}
	/// <summary>
	/// Success grants the continue; failure falls back to Facebook.
	/// </summary>
	void OnV4VCResult( bool success, string name, int amount )
	{
		if (success){
			isGroundCollisionOn = true;
			PlayerPrefs.SetInt ("Recent Scores", scores);
			Time.timeScale = 1;
			AdPlayed = true;
		}else {
			Debug.LogWarning("V4VC FAILED!");
			InitFBShareAction();
		}
	}

}
