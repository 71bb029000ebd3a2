/*
 * Runs the main play scene: it spawns enemies every 0.7 s and clouds every 9 s after 2 s, and
 * shows a bottom banner ad. It holds the score that bullets and the ground script read and change.
 * Update raises the gravity given to new enemies, starts friend spawns once the score passes 25,
 * and fires a bullet on touch end or mouse release. Every fifth tap adds an extra enemy.
 */
using UnityEngine;

public class GPScript : MonoBehaviour {
		public GameObject GPEnemyObject;
		public GameObject enemy;
		public GameObject GPFriendObject;
		public GameObject GPCloudObject;
		public GameObject GPBullet;
		
		public int Taps;

		public float RandomRange = 4;
		public float gravityScaleValue = 0.9f;

		public int scores;
		public bool InvokeFriendly = false;

		// Use this for initialization
		void Start () {
			InvokeRepeating("CreateEnemy", 0.7f, 0.7f);
			InvokeRepeating ("CreateCloud", 2, 9);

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
				enemy = (GameObject)Instantiate(GPEnemyObject);
				// Random.value lies in [0,1], so x shifts left by 0 to RandomRange. A value of 0.5
				// with RandomRange 4 puts the enemy 2 units left of this object.
				enemy.transform.position = new Vector2(transform.position.x - RandomRange * Random.value, transform.position.y);
				enemy.rigidbody2D.gravityScale = gravityScaleValue;
		}

		void CreateFriend(){
				GameObject friend = (GameObject)Instantiate(GPFriendObject);
				// Friends spawn at this object's x, up to 1 unit lower.
				friend.transform.position = new Vector2(transform.position.x , transform.position.y - Random.value);
				PlayerPrefs.SetInt ("Recent Scores", scores);
		}

		void CreateCloud(){
				Instantiate(GPCloudObject);
		}

		void Update ()
		{
				PlayerPrefs.SetInt ("Recent Scores", scores);
				// The InvokeFriendly latch registers the repeating spawn once; otherwise a new one
				// would be added every frame.
				if (scores > 25 && InvokeFriendly == false) {
						InvokeRepeating ("CreateFriend", 1, 1);
						InvokeFriendly = true;
				}
		// Grows by 1/230 per second, so after 230 s it is about 1.9. Only enemies created later
		// get the new value.
		gravityScaleValue += Time.deltaTime/230;

		#region touches
		if (Input.touchCount > 0) {
						Touch touch = Input.GetTouch (0);
			if (touch.phase == TouchPhase.Ended) {
				fire (touch.position);
			}


			
			// A touch fires on release and counts a tap on press, while a mouse does both on
			// release.
			if(touch.phase == TouchPhase.Began){
				CreateEnemyTap();
			}
				} else if (Input.GetMouseButtonUp (0)) {
						fire (Input.mousePosition);
						CreateEnemyTap ();
				}
		#endregion
		}

		void CreateEnemyTap(){
				Taps++;
				// On the fifth tap, an enemy with fixed gravity 0.5 spawns and the counter resets.
				if (Taps == 5) {
						enemy = (GameObject)Instantiate(GPEnemyObject);
						enemy.transform.position = new Vector2(transform.position.x - RandomRange * Random.value, transform.position.y);
						enemy.rigidbody2D.gravityScale = 0.5f;
						Taps=0;
				}
		}

		void fire(Vector2 touchPosition)
		{
			// The bullet aims itself in its own Start from the current pointer.
			Instantiate(GPBullet);
		}
}
