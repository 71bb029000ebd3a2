/*
 * Stand-in for the Unity engine's player loop, which can't be had here: it keeps the scene's
 * objects, loads levels through the start's scene builder and runs frames in Unity's order.
 * Messages (Awake, Start, Update, OnGUI, contacts, invoked methods) are found by name, private ones
 * too, as Unity does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invoke
		{
			public MonoBehaviour behaviour;
			public string method;
			public double next;
			public float rate;
		}

		public static Action<int> BuildScene;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		internal static double clock;
		internal static int pendingLevel = -1;
		static readonly List<GameObject> destroyed = new List<GameObject>();
		static readonly Queue<Action> later = new Queue<Action>();

		// Removes the scene's objects, has the start build the level, then wakes its objects.
		public static void LoadLevel(int index)
		{
			objects.Clear();
			invokes.Clear();
			Application.loadedLevel = index;
			BuildScene(index);
			Wake(objects);
		}

		// Keeps an object and its children out of the scene, as a prefab.
		public static GameObject Prefab(GameObject root)
		{
			Remove(root);
			return root;
		}

		// Runs the action at the start of the next frame, as an outside service answers.
		public static void NextFrame(Action action) => later.Enqueue(action);

		public static void Frame(Action contacts = null)
		{
			clock += Time.deltaTime;
			for (int waiting = later.Count; waiting > 0; waiting--)
			{
				later.Dequeue()();
			}
			StartNew();
			contacts?.Invoke();
			SendAll("Update");
			foreach (Invoke due in invokes.Where(i => clock >= i.next - 1e-6).ToList())
			{
				due.next += due.rate;
				Send(due.behaviour, due.method);
			}
			StartNew();
			GUI.drawn.Clear();
			SendAll("OnGUI");
			destroyed.ForEach(Remove);
			destroyed.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel(level);
			}
		}

		// A frame in which the live objects named a and b touch, as the physics engine reports it.
		public static void Hit(string a, string b) => Frame(() => Touched(GameObject.Find(a), GameObject.Find(b)));

		static void Touched(GameObject a, GameObject b)
		{
			Collider2D colliderA = a.GetComponent<Collider2D>();
			Collider2D colliderB = b.GetComponent<Collider2D>();
			if (colliderA.isTrigger || colliderB.isTrigger)
			{
				Tell(a, "OnTriggerEnter2D", colliderB);
				Tell(b, "OnTriggerEnter2D", colliderA);
			}
			else
			{
				Tell(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
				Tell(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
			}
		}

		internal static GameObject Copy(GameObject original)
		{
			int first = objects.Count;
			GameObject copy = Clone(original, null);
			copy.name = original.name + "(Clone)";
			Wake(objects.Skip(first).ToList());
			return copy;
		}

		static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			foreach (Component component in original.components.Skip(1))
			{
				copy.Attach(component.Copy());
			}
			Behaviours(new[] { copy }).ForEach(b => b.started = false);
			original.transform.children.ForEach(child => Clone(child.gameObject, copy.transform));
			return copy;
		}

		internal static void Destroy(GameObject target) => destroyed.Add(target);

		static void Remove(GameObject target)
		{
			objects.Remove(target);
			invokes.RemoveAll(i => i.behaviour.gameObject == target);
			target.transform.children.ForEach(child => Remove(child.gameObject));
		}

		static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> targets) =>
			targets.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Wake(List<GameObject> targets) => Behaviours(targets).ForEach(b => Send(b, "Awake"));

		static void StartNew()
		{
			foreach (MonoBehaviour behaviour in Behaviours(objects).Where(b => b.enabled && !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
		}

		static void SendAll(string message) => Behaviours(objects).Where(b => b.enabled).ToList().ForEach(b => Send(b, message));

		static void Tell(GameObject target, string message, object argument) =>
			Behaviours(new[] { target }).ForEach(b => Send(b, message, argument));

		static void Send(MonoBehaviour target, string message, params object[] arguments) =>
			target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
	}
}
