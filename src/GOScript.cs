/*
 * Drives the game-over scene: it starts the Facebook SDK, spawns enemies and clouds on timers,
 * shows a bottom banner ad and turns clicks or touches on the play, share and challenge sprites
 * into actions. Share and challenge both log in first, and each sets isSharing and isChallenging
 * to opposite values. AuthCallback reads those flags to choose between a feed post and an app
 * request. After either one finishes, or after a cancelled login, scene 3 loads; the play button
 * loads scene 2.
 */
using UnityEngine;


public class GOScript : MonoBehaviour
{
	public GameObject GOEnemyObject;

	/// <summary>
	/// Scaled by Random.value, which runs from 0 to 1, so the offset spans 0 to 6 units left of
	/// this object's x; 0.5 gives x - 3.
	/// </summary>
	public int RandomRange = 6;
	public GameObject GOCloudObject;

	public bool isSharing;
	public bool isChallenging;

	/// <summary>
	/// Last game's score, read in Start and written into the share and challenge texts.
	/// </summary>
	public int recentScores;

	void Awake()
	{
		FB.Init(SetInit, OnHideUnity);
		// Time.timeScale carries over between scene loads, and OnHideUnity can set it to 0, so it
		// is reset here.
		Time.timeScale = 1;
	}


	void SetInit()
	{
		enabled = true;
	}

	void OnHideUnity(bool isGameShown)
	{
		// Pauses the game while a Facebook dialog hides it and resumes when it is shown again.
		if (!isGameShown)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
	
	void Start()
	{
		
		// Enemies spawn every 0.7 s starting at 0.7 s; clouds start at 2 s and repeat every 9 s.
		// Methods are named by string, so renaming one stops its spawns.
		InvokeRepeating("CreateEnemy", 0.7f, 0.7f);
		InvokeRepeating("CreateCloud", 2.0f, 9.0f);


		recentScores =  PlayerPrefs.GetInt("Recent Scores");
	


		GoogleMobileAds.Api.BannerView bannerObj = new GoogleMobileAds.Api.BannerView("YOUR_AD_UNIT_ID", GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);
		
		GoogleMobileAds.Api.AdRequest requestObj = new GoogleMobileAds.Api.AdRequest.Builder().Build();


		bannerObj.LoadAd(requestObj);
		
		bannerObj.Show();


	}

	void CreateEnemy()
	{


		GameObject enemy = (GameObject)Instantiate(GOEnemyObject);
		enemy.transform.position = new Vector3(transform.position.x - RandomRange * Random.value,
                                                        transform.position.y,
                                                         transform.position.z);


	}
	void CreateCloud()
	{

		Instantiate(GOCloudObject);


	}

	void Update()
	{


		// A ray with zero direction only tests the collider at the pointer's world point.
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);


		if (hit.collider != null && Input.GetMouseButtonDown(0))
		{
			// Buttons are told apart by sprite name, so every clickable collider must carry a
			// SpriteRenderer.
			if (hit.collider.GetComponent<SpriteRenderer>().sprite.name == "play")
			{
				Application.LoadLevel(2);
				
				
			}
			if (hit.collider.GetComponent<SpriteRenderer>().sprite.name == "share")
			{
				share();
				
				
			}
			if (hit.collider.GetComponent<SpriteRenderer>().sprite.name == "challenge")
			{
				challenge();
				
				
			}
		}
		


		// Only the first touch is read, in any phase, so a held finger fires every frame. The flag
		// checks keep the same button from starting a second login while its flow is pending.
		if (Input.touchCount > 0)
		{
			Touch myTouch = Input.GetTouch(0);


			RaycastHit2D touchHit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(myTouch.position), Vector2.zero);
			

			if (touchHit.collider != null)
			{
				if (touchHit.collider.GetComponent<SpriteRenderer>().sprite.name == "play")
				{
					Application.LoadLevel(2);
					
					
				}
				if (touchHit.collider.GetComponent<SpriteRenderer>().sprite.name == "share" && isSharing == false)
				{
					share();

				}	
				if (touchHit.collider.GetComponent<SpriteRenderer>().sprite.name == "challenge" && isChallenging == false)
				{
					challenge();

				}
			}

		}

	
	}

	void share()
	{

		// Clears the other flag so AuthCallback sees exactly one flag set.
		isChallenging = false;
		isSharing = true;
		FB.Login("email, publish_actions, public_profile, user_friends", AuthCallback);
	}
	void challenge()
	{
		
		isSharing = false;
		isChallenging = true;

		FB.Login("email, publish_actions, public_profile, user_friends", AuthCallback);
	}
	void AuthCallback(FBResult result)
	{
		
		// Each branch needs exactly one flag set; if neither is set, nothing is posted and the
		// scene stays.
		if (FB.IsLoggedIn)
		{
			Debug.Log(FB.UserId);
		

			if (isChallenging == true && isSharing == false)
			{
				FB.AppRequest("I killed " + recentScores + ", Beat me, if you can", null, null, null, null, string.Empty, string.Empty, LogCallback);
			} 
			if (isSharing == true && isChallenging == false)
			{


				// Posts a feed story that puts the score in the caption and description and uses
				// the player's profile picture.
				FB.Feed(string.Empty, "https://apps.facebook.com/your-app-namespace",
				        recentScores.ToString() + " Kills in Crazy Crow",
				        "Beat me! If you can, " + recentScores + " kills", "Go Crazy with Crazy Crow",
				        "https://graph.facebook.com/" + FB.UserId + "/picture?type=large", string.Empty, string.Empty, string.Empty, string.Empty, null, LogCallback);
			}
						
		} 
		else
		{
			Debug.Log("User cancelled login");

			Application.LoadLevel(3);
		}
	}

	void LogCallback(FBResult response)
	{
		Debug.Log(response.Text);
		// Clears both flags before leaving for scene 3.
		isSharing = false;
		isChallenging = false;
		Application.LoadLevel(3);
	}
}
