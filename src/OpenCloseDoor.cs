/*
 * Opens or closes one door by animation. opendoor checks dclosed and starts the Open or Close
 * coroutine, which plays the matching sound and clip and updates dclosed only after waiting for
 * the clip's length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class OpenCloseDoor : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Door;

	public UnityEngine.AnimationClip DoorOpen;

	public UnityEngine.AnimationClip DoorClose;

	public UnityEngine.AudioClip openSound;

	public UnityEngine.AudioClip closeSound;

	public bool dclosed;

	public OpenCloseDoor()
	{
		dclosed = true;
	}

	public virtual void opendoor()
	{
		if (dclosed)
		{
			StartCoroutine_Auto(Open());
		}
		else
		{
			StartCoroutine_Auto(Close());
		}
	}

	public virtual IEnumerator Open()
	{
		// The collider is disabled during the open animation and enabled again after it. Close
		// leaves the collider in whatever state it is in.
		Door.GetComponent<UnityEngine.Collider>().enabled = false;
		Door.GetComponent<UnityEngine.AudioSource>().clip = openSound;
		Door.GetComponent<UnityEngine.AudioSource>().PlayOneShot(openSound, 1);
		Door.GetComponent<UnityEngine.Animation>().clip = DoorOpen;
		Door.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(DoorOpen.length);
		dclosed = false;
		Door.GetComponent<UnityEngine.Collider>().enabled = true;
	}

	public virtual IEnumerator Close()
	{
		Door.GetComponent<UnityEngine.AudioSource>().clip = closeSound;
		Door.GetComponent<UnityEngine.AudioSource>().PlayOneShot(closeSound, 1);
		Door.GetComponent<UnityEngine.Animation>().clip = DoorClose;
		Door.GetComponent<UnityEngine.Animation>().Play();
		// dclosed stays false until the close clip has run, so an opendoor call made in the
		// meantime starts another Close.
		yield return new UnityEngine.WaitForSeconds(DoorClose.length);
		dclosed = true;
	}

	public virtual void Main()
	{
	}
}
