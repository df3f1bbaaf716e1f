/*
 * A one-way door: opendoor starts the Open coroutine only while dclosed is true. Open plays the
 * sound and clip, then sets dclosed to false, so later calls do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class OpenDoor : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Door;

	public UnityEngine.AnimationClip DoorOpen;

	public bool dclosed;

	public UnityEngine.AudioClip openSound;

	public OpenDoor()
	{
		dclosed = true;
	}

	public virtual void opendoor()
	{
		if (dclosed)
		{
			StartCoroutine_Auto(Open());
		}
	}

	public virtual IEnumerator Open()
	{
		// The door collider is off for the length of the open clip and turns back on afterwards.
		Door.GetComponent<UnityEngine.Collider>().enabled = false;
		Door.GetComponent<UnityEngine.AudioSource>().clip = openSound;
		Door.GetComponent<UnityEngine.AudioSource>().PlayOneShot(openSound, 1);
		Door.GetComponent<UnityEngine.Animation>().clip = DoorOpen;
		Door.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(DoorOpen.length);
		dclosed = false;
		Door.GetComponent<UnityEngine.Collider>().enabled = true;
	}

	public virtual void Main()
	{
	}
}
