// Stand-in for Unity's engine core: Object, Component, Behaviour, MonoBehaviour, GameObject and
// Transform, with only the members that the game's scripts and the other stand-ins call. There is
// no art and no geometry; Player.cs runs the frames and the messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// False for null and for a destroyed object, as in Unity.
		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		public static void Destroy (Object o)
		{
			if (o)
				o.Remove ();
		}

		public static void DontDestroyOnLoad (Object o)
		{
			GameObject g = o as GameObject ?? ((Component) o).gameObject;
			g.kept = true;
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			return Player.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<T> ()).ToArray ();
		}

		internal virtual void Remove ()
		{
			destroyed = true;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name {
			get { return owner.name; }
			set { owner.name = value; }
		}

		public string tag {
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return owner.GetComponent<T> ();
		}

		// Leaves the component its object, as Unity's Destroy does.
		internal override void Remove ()
		{
			base.Remove ();
			owner.components.Remove (this);
		}

		internal bool gone { get { return destroyed || owner.destroyed; } }

		// A blank component made up for GetComponent starts switched off, as the scenes have them.
		internal virtual void SwitchOff ()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;

		internal override void SwitchOff ()
		{
			enabled = false;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Player.StartCoroutine (this, routine);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;

		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		public Transform transform { get; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get; private set; } = true;

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (value != activeSelf)
				Player.Log ("object " + name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		// The active object of that name. Where the scene has none, a blank placeholder of that name
		// stands in for the scene's art and is found again from then on; an inactive one is not found.
		public static GameObject Find (string name)
		{
			GameObject found = Player.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
			if (found == null && !Player.objects.Any (g => g.name == name))
				found = new GameObject (name);
			return found;
		}

		// An engine or plug-in component that the object lacks is added blank and switched off; a
		// game script is never made up.
		public T GetComponent<T> () where T : Component
		{
			T found = components.OfType<T> ().FirstOrDefault ();
			if (found == null && typeof (T).Assembly == typeof (GameObject).Assembly) {
				found = AddComponent<T> ();
				found.SwitchOff ();
			}
			return found;
		}

		public T AddComponent<T> () where T : Component
		{
			T component = (T) Activator.CreateInstance (typeof (T), true);
			component.owner = this;
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName)
		{
			Player.Send (this, methodName, null, true);
		}

		public void SendMessage (string methodName, object value)
		{
			Player.Send (this, methodName, value, true);
		}

		internal override void Remove ()
		{
			base.Remove ();
			Player.objects.Remove (this);
			foreach (Component component in components)
				component.destroyed = true;
		}
	}

	// World position = parent's world position + local position; scale and rotation stay local.
	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}
	}
}
