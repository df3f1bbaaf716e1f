/*
 * Level-select object for level 3. When PlayerPrefs "NewLevel3Save" is 1, it hides the
 * "Level3Locked" renderer and a click loads "LoadLevel3". Hovering turns its material gray.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class SelectLevel3Button : UnityEngine.MonoBehaviour
{
	public SelectLevel3Button()
	{
	}

	public virtual void Start()
	{
		// A missing key reads as 0, so the lock stays visible.
		if (UnityEngine.PlayerPrefs.GetInt("NewLevel3Save") == 1)
		{
			UnityEngine.GameObject.Find("Level3Locked").GetComponent<UnityEngine.Renderer>().enabled = false;
		}
	}

	public virtual void OnMouseEnter()
	{
		GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.gray;
	}

	public virtual void OnMouseUp()
	{
		if (UnityEngine.PlayerPrefs.GetInt("NewLevel3Save") == 1)
		{
			UnityEngine.Application.LoadLevel("LoadLevel3");
		}
	}

	public virtual void Main()
	{
	}
}
