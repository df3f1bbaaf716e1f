/*
 * The Start coroutine waits three seconds after the scene starts, then loads the scene named
 * "Level1".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class Loadlevel1 : UnityEngine.MonoBehaviour
{
	public Loadlevel1()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(3);
		UnityEngine.Application.LoadLevel("Level1");
	}

	public virtual void Main()
	{
	}
}
