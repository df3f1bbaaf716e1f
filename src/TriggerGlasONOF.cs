/*
 * When a collider enters the trigger, this starts a fade, plays pickSound and activates OBJ. After
 * 2 s it reverses the fade direction and destroys thisObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class TriggerGlasONOF : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject thisObject;

	public UnityEngine.GameObject OBJ;

	public UnityEngine.AudioClip pickSound;

	public UnityEngine.AudioSource audioEnter;

	public TriggerGlasONOF()
	{
	}

	public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		// Only the Player tag disables this trigger's collider. The fade, sound and activation
		// below run for any collider that enters.
		if (other.GetComponent<UnityEngine.Collider>().tag == "Player")
		{
			thisObject.GetComponent<UnityEngine.Collider>().enabled = false;
		}
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		audioEnter.GetComponent<UnityEngine.AudioSource>().clip = pickSound;
		audioEnter.Play();
		OBJ.active = true;
		yield return new UnityEngine.WaitForSeconds(2);
		FadeOutAndDestroy();
	}

	public virtual void FadeOutAndDestroy()
	{
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		UnityEngine.Object.Destroy(thisObject);
	}

	public virtual void Main()
	{
	}
}
