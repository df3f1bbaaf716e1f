using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class NextLevelLoad : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform player;

	public UnityEngine.Transform playerTarget;

	public string nextLevel;

	public NextLevelLoad()
	{
	}

	public virtual void Update()
	{
		// Fires once, when the player is closer than 6 units: the script then turns itself off, so
		// Update stops while the coroutine goes on.
		if (UnityEngine.Vector3.Distance(transform.position, player.position) < 6)
		{
			StartCoroutine_Auto(dead());
			enabled = false;
		}
	}

	public virtual IEnumerator dead()
	{
		// The FadeInOut fields are set before the load starts.
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.2f;
		UnityEngine.AsyncOperation async = UnityEngine.Application.LoadLevelAsync(nextLevel);
		// Yielding the AsyncOperation resumes this coroutine once nextLevel has loaded.
		yield return async;
		UnityEngine.Debug.Log("Loading complete");
	}

	public virtual void Main()
	{
	}
}
