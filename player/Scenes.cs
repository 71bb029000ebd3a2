/*
 * The four scenes that Unity would load, built in code with the real scripts on their objects.
 * Art is a blank placeholder: a sprite is only its name. The camera shows 10 world units of height,
 * so a world point (x, y) is the screen pixel (160 + 48x, 240 + 48y).
 */
using UnityEngine;

public static class Scenes
{
	public static void Build(int level)
	{
		switch (level)
		{
			case 0:
				new GameObject("Loading").AddComponent<LScript>();
				break;
			case 1:
				Menu();
				break;
			case 2:
				Game();
				break;
			case 3:
				Scores();
				break;
		}
	}

	static void Menu()
	{
		Place("Main Camera", 0, 0).AddComponent<Camera>();
		MMScript menu = Place("MM", 3, 4).AddComponent<MMScript>();
		menu.GOEnemyObject = Root(Prefab("enemy", 3, 4, true));
		menu.GOCloudObject = Cloud<GOCloudScript>();
		Ground().AddComponent<MMGroundScript>();
		Button("play", 0);
	}

	// The ground comes before GP, so that GP's Update writes "Recent Scores" last in a frame.
	static void Game()
	{
		Place("Main Camera", 0, 0).AddComponent<Camera>();
		GameObject ground = Ground();
		ground.AddComponent<AudioSource>();
		GPGroundScript groundScript = ground.AddComponent<GPGroundScript>();
		groundScript.GPSkin = new GUISkin();
		groundScript.GameOver = new AudioClip { name = "GameOver" };
		GPScript game = Place("GP", 3, 5.5f).AddComponent<GPScript>();
		game.GPEnemyObject = Root(Prefab("enemy", 3, 5.5f, true));
		GameObject friend = Prefab("friend", 3, 5);
		friend.AddComponent<GPFriendScript>();
		game.GPFriendObject = Root(friend);
		game.GPCloudObject = Cloud<GPCloudScript>();
		GameObject bullet = Prefab("bullet", 0, -3.5f);
		bullet.GetComponent<Collider2D>().isTrigger = true;
		GPBulletScript shot = bullet.AddComponent<GPBulletScript>();
		shot.bird = Sound(bullet, "bird");
		shot.crow = Sound(bullet, "crow");
		game.GPBullet = Root(bullet);
		Text("Score", "0").AddComponent<GPScoresScript>();
	}

	static void Scores()
	{
		Place("Main Camera", 0, 0).AddComponent<Camera>();
		GOScript scores = Place("GO", 3, 4).AddComponent<GOScript>();
		scores.GOEnemyObject = Root(Prefab("enemy", 3, 4, true));
		scores.GOCloudObject = Cloud<GOCloudScript>();
		Text("Scores", "").AddComponent<GOScores>();
		Text("CompanyName", "Company Name").AddComponent<GOCompanyNameScript>();
		Ground().AddComponent<GOGroundScript>();
		Solid(Place("wall", -4, 0), "wall", 1, 10).AddComponent<WallCollider>();
		Solid(Place("wall", 4, 0), "wall", 1, 10).AddComponent<WallCollider>();
		Button("play", 1);
		Button("share", -1);
		Button("challenge", -2.5f);
	}

	static GameObject Place(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GameObject Solid(GameObject o, string sprite, float width, float height)
	{
		o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
		o.AddComponent<Collider2D>().size = new Vector2(width, height);
		return o;
	}

	static GameObject Ground() => Solid(Place("ground", 0, -4.5f), "ground", 8, 1);

	static void Button(string name, float y) => Solid(Place(name, 0, y), name, 3, 1);

	static GameObject Text(string name, string text)
	{
		GameObject o = Place(name, 0, 0);
		o.AddComponent<GUIText>().text = text;
		return o;
	}

	static AudioSource Sound(GameObject o, string clip)
	{
		AudioSource source = o.AddComponent<AudioSource>();
		source.clip = new AudioClip { name = clip };
		return source;
	}

	// A prefab kept out of the scene: a root with a child that holds the sprite and the collider, since
	// the scripts destroy the parent of what they touch. The Rigidbody2D goes on the child, or on the
	// root for an enemy, whose copy GPScript places and weighs as a whole. Returns the child.
	static GameObject Prefab(string name, float x, float y, bool bodyOnRoot = false)
	{
		GameObject root = Place(char.ToUpper(name[0]) + name.Substring(1), x, y);
		GameObject part = Solid(new GameObject(name), name, 1, 1);
		part.transform.parent = root.transform;
		(bodyOnRoot ? root : part).AddComponent<Rigidbody2D>();
		Engine.Prefab(root);
		return part;
	}

	static GameObject Root(GameObject part) => part.transform.parent.gameObject;

	static GameObject Cloud<T>() where T : Component, new()
	{
		GameObject cloud = Place("Cloud", 4, 3);
		cloud.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "cloud" };
		cloud.AddComponent<Rigidbody2D>();
		cloud.AddComponent<T>();
		return Engine.Prefab(cloud);
	}
}
