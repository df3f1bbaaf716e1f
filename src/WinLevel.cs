using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class WinLevel : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform player;

	public UnityEngine.Transform playerTarget;

	public WinLevel()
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
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.2f;
		// The coroutine waits 4 s and then loads the Win scene.
		yield return new UnityEngine.WaitForSeconds(4);
		UnityEngine.Application.LoadLevel("Win");
	}

	public virtual void Main()
	{
	}
}
