// A stand-in for the Unity engine: game objects, their components and the messages that reach
// the scripts. It draws, plays and loads nothing real.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component)
				component.gameObject.components.Remove(component);
			else
				Loop.objects.Remove(obj as GameObject);
		}

		/// <summary>As in Unity, a destroyed object tests false.</summary>
		public static implicit operator bool(Object exists) => exists is not null && !exists.destroyed;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool active = true;

		public readonly Transform transform;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Loop.objects.Add(this);
		}

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		/// <summary>A live, active object of that name, or null.</summary>
		public static GameObject Find(string name) => Loop.objects.Find(o => o.active && o.name == name);

		/// <summary>Calls the method of that name on each script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				(component as MonoBehaviour)?.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine_Auto(IEnumerator routine) => Loop.Start(this, routine);

		/// <summary>Calls a script's method by name, as a coroutine where it returns IEnumerator.</summary>
		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			object[] arguments = method?.GetParameters().Length > 0 ? new[] { value } : null;
			if (method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine)
				StartCoroutine_Auto(routine);
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		public Material material = new Material();
	}

	public class Material : Object
	{
		public Color color;
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Nothing sounds; the source keeps the clip it last played and its volume.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public AudioClip played;

		public float playedVolume;

		public void Play() => PlayOneShot(clip, 1);

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			played = clip;
			playedVolume = volumeScale;
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	/// <summary>Nothing moves; the animation keeps the clip it is playing.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;

		public AnimationClip playing;

		public void Play() => playing = clip;
	}
}

namespace UnityScript.Lang
{
	/// <summary>A stand-in for UnityScript's runtime, which the scripts import and don't call.</summary>
	internal static class Builtins
	{
	}
}
