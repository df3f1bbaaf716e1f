/*
 * The Start coroutine waits 30 seconds after the scene starts, then loads the "LoadLevel1" scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class Intro : UnityEngine.MonoBehaviour
{
	public Intro()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(30);
		UnityEngine.Application.LoadLevel("LoadLevel1");
	}

	public virtual void Main()
	{
	}
}
