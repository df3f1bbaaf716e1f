/*
 * The Start coroutine waits two seconds after the scene starts, then loads the scene named
 * "MainMenu".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class MainMenuLoader : UnityEngine.MonoBehaviour
{
	public MainMenuLoader()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(2);
		UnityEngine.Application.LoadLevel("MainMenu");
	}

	public virtual void Main()
	{
	}
}
