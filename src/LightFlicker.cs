/*
 * Makes the Light on this GameObject flicker without end: a coroutine loop turns it on at a random
 * intensity, waits a random time, turns it off and waits again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class LightFlicker : UnityEngine.MonoBehaviour
{
	public float minFlickerSpeed;

	public float maxFlickerSpeed;

	public float minLightIntensity;

	public float maxLightIntensity;

	public LightFlicker()
	{
		// With these defaults each pause lasts 0.01 to 0.1 s. The minimum intensity stays at the
		// float default of 0, so a flash can be almost dark.
		minFlickerSpeed = 0.01f;
		maxFlickerSpeed = 0.1f;
		maxLightIntensity = 1;
	}

	public virtual IEnumerator Main()
	{
		while (true)
		{
			GetComponent<UnityEngine.Light>().enabled = true;
			GetComponent<UnityEngine.Light>().intensity = UnityEngine.Random.Range(minLightIntensity, maxLightIntensity);
			yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(minFlickerSpeed, maxFlickerSpeed));
			GetComponent<UnityEngine.Light>().enabled = false;
			yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(minFlickerSpeed, maxFlickerSpeed));
		}
	}
}
