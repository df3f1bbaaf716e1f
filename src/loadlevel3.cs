/*
 * The Start coroutine waits three seconds after the scene starts, then loads the scene named
 * "Level3".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class Loadlevel3 : UnityEngine.MonoBehaviour
{
	public Loadlevel3()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(3);
		UnityEngine.Application.LoadLevel("Level3");
	}

	public virtual void Main()
	{
	}
}
