/*
 * The Start coroutine waits three seconds after the scene starts, then loads the scene named
 * "Level2".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class Loadlevel2 : UnityEngine.MonoBehaviour
{
	public Loadlevel2()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(3);
		UnityEngine.Application.LoadLevel("Level2");
	}

	public virtual void Main()
	{
	}
}
