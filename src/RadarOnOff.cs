/*
 * RadarOff and RadarOn deactivate or activate this script's own GameObject. Start looks up the
 * MapSystem object by name and stores it, but neither method uses it.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class RadarOnOff : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MapSystem;

	public RadarOnOff()
	{
	}

	public virtual void Start()
	{
		MapSystem = UnityEngine.GameObject.Find("MapSystem");
	}

	public virtual void RadarOff()
	{
		gameObject.SetActive(false);
	}

	public virtual void RadarOn()
	{
		gameObject.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
