// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform, Collider, Rigidbody): active state, components and their Awake/Start/Update, and
// Unity's rule that a destroyed object equals null.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool IsAlive()
		{
			return !destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || !a.IsAlive();
			bool bNull = b is null || !b.IsAlive();
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && !IsAlive();
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Here the object leaves the scene at once and is gone for the rest of the frame, while
		/// Unity delays destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go)
			{
				go.destroyed = true;
				StandIn.objects.Remove(go);
			}
			else if (o is Component c && c.gameObject != null)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			go.keptOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			StandIn.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		/// <summary>
		/// Only the flag changes here: unlike Unity, no OnEnable or OnDisable runs and the object's
		/// coroutines are not stopped.
		/// </summary>
		public void SetActive(bool value)
		{
			if (destroyed)
			{
				throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			}
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			// Awake runs here even on an inactive object, whereas Unity waits until the object is
			// activated.
			StandIn.Call(c, "Awake");
			return c;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool IsAlive()
		{
			return !destroyed && gameObject != null && !gameObject.destroyed;
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			if (c.Step())
			{
				StandIn.coroutines.Add(c);
			}
			return c;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// Rotation is kept as Euler angles in 0-360; Rotate adds to them, which is exact for turns
	/// about one axis (all the game's scripts make).
	/// </summary>
	public class Transform : Component
	{
		private Vector3 angles;

		public Vector3 localEulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public Quaternion rotation
		{
			get { return Quaternion.Euler(angles.x, angles.y, angles.z); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = new Vector3(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);
		}

		private static float Wrap(float degrees)
		{
			degrees %= 360f;
			return degrees < 0 ? degrees + 360f : degrees;
		}
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}
}
