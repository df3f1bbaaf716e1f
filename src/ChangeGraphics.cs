/*
 * Sets the engine's quality level from three public methods and stores a matching code (1 Fast, 2
 * Good, 3 Fantastic) in PlayerPrefs under "qualitysettings".
 */
using System;
using UnityScript.Lang;

[Serializable]
public class ChangeGraphics : UnityEngine.MonoBehaviour
{
	public ChangeGraphics()
	{
	}

	public virtual void Low()
	{
		// The code is saved before the quality level changes, and nothing in this class reads it
		// back.
		UnityEngine.PlayerPrefs.SetInt("qualitysettings", 1);
		UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fast;
	}

	public virtual void Medium()
	{
		UnityEngine.PlayerPrefs.SetInt("qualitysettings", 2);
		UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Good;
	}

	public virtual void High()
	{
		UnityEngine.PlayerPrefs.SetInt("qualitysettings", 3);
		UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fantastic;
	}

	public virtual void Main()
	{
	}
}
