/*
 * Stand-in for the Unity engine, which can't be had here: the objects, components and messages that
 * the game's scripts use, and no more. There is no physics simulation and no rendering.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// This casts to GameObject, so a component passed in throws here, whereas Unity copies the
		/// component's object.
		/// </summary>
		public static Object Instantiate(Object original) => Engine.Copy((GameObject)original);

		public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		// A new object enters the scene, as in Unity; Engine.Prefab takes it out again.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			// No Awake is sent here, unlike Unity, whose AddComponent runs it at once; the engine
			// stub wakes objects only at level load and copy.
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T GetComponentInParent<T>() where T : Component =>
			GetComponent<T>() ?? transform.parent?.gameObject.GetComponentInParent<T>();

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
		public GUIText guiText => GetComponent<GUIText>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Invoke { behaviour = this, method = methodName, next = Engine.clock + time, rate = repeatRate });
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
	}

	// A box of the given size around its object's position.
	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;

		internal bool Holds(Vector2 point) =>
			Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// Only rays of zero direction are cast: the first live collider whose box holds the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
		{
			collider = Engine.objects.Select(o => o.GetComponent<Collider2D>()).FirstOrDefault(c => c != null && c.Holds(origin))
		};
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// This gives the camera of the first object that has one, while Unity's gives the first
		/// enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			return new Vector3(transform.position.x + (position.x - Screen.width / 2f) * unit,
				transform.position.y + (position.y - Screen.height / 2f) * unit, position.z);
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored and never added, unlike Unity, which adds it along with the
		/// component.
		/// </summary>
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
