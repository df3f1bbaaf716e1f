/*
 * Level-select object for level 4. When PlayerPrefs "NewLevel4Save" is 1, it hides the
 * "Level4Locked" renderer and a click loads "LoadLevel4". Hovering turns its material gray.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class SelectLevel4Button : UnityEngine.MonoBehaviour
{
	public SelectLevel4Button()
	{
	}

	public virtual void Start()
	{
		// A missing key reads as 0, so the lock stays visible.
		if (UnityEngine.PlayerPrefs.GetInt("NewLevel4Save") == 1)
		{
			UnityEngine.GameObject.Find("Level4Locked").GetComponent<UnityEngine.Renderer>().enabled = false;
		}
	}

	public virtual void OnMouseEnter()
	{
		GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.gray;
	}

	public virtual void OnMouseUp()
	{
		if (UnityEngine.PlayerPrefs.GetInt("NewLevel4Save") == 1)
		{
			UnityEngine.Application.LoadLevel("LoadLevel4");
		}
	}

	public virtual void Main()
	{
	}
}
