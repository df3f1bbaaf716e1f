/*
 * The Start coroutine waits eight seconds after the scene starts, then loads the "MainMenu" scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class Dead : UnityEngine.MonoBehaviour
{
	public Dead()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(8);
		UnityEngine.Application.LoadLevel("MainMenu");
	}

	public virtual void Main()
	{
	}
}
