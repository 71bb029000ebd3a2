/*
 * Runs a scene that spawns enemies every 0.7 s and clouds every 9 s after 2 s. It also reads the
 * last saved score and shows a bottom banner ad. Pressing the mouse, or touching, on a collider
 * whose sprite is named "play" loads scene 2.
 */
using UnityEngine;

public class MMScript : MonoBehaviour {
	public GameObject GOEnemyObject;
	public GameObject GOCloudObject;

	/// <summary>
	/// Read from the "Recent Scores" key that the play scene scripts write.
	/// </summary>
	public int recentScores;

	public int RandomRange = 6; 
			/// <summary>
			/// Pauses while the game is hidden and resumes when it is shown again.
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
	void Start () {

	//Start creating an enemy after (0.7) seconds with intervals of (0.7 sec)
		InvokeRepeating("CreateEnemy", 0.7f, 0.7f);
		InvokeRepeating ("CreateCloud", 2, 9);
		//Saved Scores
		recentScores = PlayerPrefs.GetInt("Recent Scores");



		var bannerView = new GoogleMobileAds.Api.BannerView("YOUR_ADMOB_BANNER_AD_UNIT_ID",
		                                                    GoogleMobileAds.Api.AdSize.Banner,
		                                                    GoogleMobileAds.Api.AdPosition.Bottom);
		
		
		// Create an empty ad request.
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		
		// Load the banner with the request.
		bannerView.LoadAd(request);
		bannerView.Show();

	}

	void CreateEnemy(){

		//Create a new enemy prefab
		
		GameObject enemy = (GameObject)Instantiate(GOEnemyObject);
		// Shifts x left by 0 to 6 units and keeps this object's z.
		enemy.transform.position = new Vector3(transform.position.x - RandomRange * Random.value, transform.position.y, transform.position.z);
		
	}

	void CreateCloud(){
		
		//Create a new cloud prefab
		
		Instantiate(GOCloudObject);
		
	}

	void Update () {

		// A raycast with a zero direction acts as a point test at the world position under the
		// mouse.
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		
		if(hit.collider != null){
			// Mouse input counts only on the press frame, and only if the collider's own sprite is
			// named "play".
			if(Input.GetMouseButtonDown(0) && hit.collider.GetComponent<SpriteRenderer>().sprite.name == "play"){
				Application.LoadLevel(2);
			}
		}

	// Any touch phase counts here, so a finger resting or moving over "play" also loads scene 2.
	if (Input.touchCount > 0) {
						Touch touch = Input.GetTouch (0);
		
		RaycastHit2D touchHit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touch.position), Vector2.zero);
		
		if(touchHit.collider != null){
			if(touchHit.collider.GetComponent<SpriteRenderer>().sprite.name == "play"){
				Application.LoadLevel(2);
			}
		}
		}
	}
}
