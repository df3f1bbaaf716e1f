/*
 * Level-select object for level 2. When PlayerPrefs "NewLevel2Save" is 1, it hides the
 * "Level2Locked" renderer and a click loads "LoadLevel2". Hovering turns its material gray.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class SelectLevel2Button : UnityEngine.MonoBehaviour
{
	public SelectLevel2Button()
	{
	}

	public virtual void Start()
	{
		// A missing key reads as 0, so the lock stays visible.
		if (UnityEngine.PlayerPrefs.GetInt("NewLevel2Save") == 1)
		{
			UnityEngine.GameObject.Find("Level2Locked").GetComponent<UnityEngine.Renderer>().enabled = false;
		}
	}

	public virtual void OnMouseEnter()
	{
		GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.gray;
	}

	public virtual void OnMouseUp()
	{
		if (UnityEngine.PlayerPrefs.GetInt("NewLevel2Save") == 1)
		{
			UnityEngine.Application.LoadLevel("LoadLevel2");
		}
	}

	public virtual void Main()
	{
	}
}
