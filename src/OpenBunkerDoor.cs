/*
 * Opens or closes a bunker door as a timed sequence: four handle objects each play a sound and an
 * animation in turn, and the door itself animates. opendoor reads the dclosed flag and starts
 * either the Open or the Close coroutine. Each step waits for its clip's length before the next
 * one begins. Open turns the handles before moving the door, and Close moves the door before
 * turning the handles back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class OpenBunkerDoor : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Door needs a Collider, an AudioSource and an Animation. Each handle object needs an
	/// AudioSource and an Animation, because the coroutines fetch these with GetComponent at every
	/// step.
	/// </summary>
	public UnityEngine.GameObject Door;

	public UnityEngine.GameObject Ruchka1;

	public UnityEngine.GameObject Ruchka2;

	public UnityEngine.GameObject Ruchka3;

	public UnityEngine.GameObject Ruchka4;

	public UnityEngine.AnimationClip AnimateRuchka1Open;

	public UnityEngine.AnimationClip AnimateRuchka2Open;

	public UnityEngine.AnimationClip AnimateRuchka3Open;

	public UnityEngine.AnimationClip AnimateRuchka4Open;

	public UnityEngine.AnimationClip AnimateRuchka1Close;

	public UnityEngine.AnimationClip AnimateRuchka2Close;

	public UnityEngine.AnimationClip AnimateRuchka3Close;

	public UnityEngine.AnimationClip AnimateRuchka4Close;

	public UnityEngine.AnimationClip DoorOpen;

	public UnityEngine.AnimationClip DoorClose;

	/// <summary>
	/// True while the door is shut. It changes only after the door's own animation ends, so a call
	/// to opendoor while Open is still turning the handles still sees true and starts a second
	/// Open.
	/// </summary>
	public bool dclosed;

	public UnityEngine.AudioClip switchSound1;

	public UnityEngine.AudioClip switchSound2;

	public UnityEngine.AudioClip openSound;

	public UnityEngine.AudioClip closeSound;

	public OpenBunkerDoor()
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
		Ruchka1.GetComponent<UnityEngine.AudioSource>().clip = switchSound1;
		Ruchka1.GetComponent<UnityEngine.AudioSource>().PlayOneShot(switchSound1, 1);
		Ruchka1.GetComponent<UnityEngine.Animation>().clip = AnimateRuchka1Open;
		Ruchka1.GetComponent<UnityEngine.Animation>().Play();
		// Each wait uses the clip length, so the next handle starts only after this animation has
		// run. For example, four 1 s handle clips delay the door by 4 s.
		yield return new UnityEngine.WaitForSeconds(AnimateRuchka1Open.length);
		Ruchka2.GetComponent<UnityEngine.AudioSource>().clip = switchSound2;
		Ruchka2.GetComponent<UnityEngine.AudioSource>().PlayOneShot(switchSound2, 1);
		Ruchka2.GetComponent<UnityEngine.Animation>().clip = AnimateRuchka2Open;
		Ruchka2.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(AnimateRuchka2Open.length);
		Ruchka3.GetComponent<UnityEngine.AudioSource>().clip = switchSound1;
		Ruchka3.GetComponent<UnityEngine.AudioSource>().PlayOneShot(switchSound1, 1);
		Ruchka3.GetComponent<UnityEngine.Animation>().clip = AnimateRuchka3Open;
		Ruchka3.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(AnimateRuchka3Open.length);
		Ruchka4.GetComponent<UnityEngine.AudioSource>().clip = switchSound1;
		Ruchka4.GetComponent<UnityEngine.AudioSource>().PlayOneShot(switchSound2, 1);
		Ruchka4.GetComponent<UnityEngine.Animation>().clip = AnimateRuchka4Open;
		Ruchka4.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(AnimateRuchka4Open.length);
		// The door collider stays off for the whole door animation and comes back on only after
		// dclosed has changed.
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
		// dclosed becomes true and the collider returns as soon as the door is shut, before the
		// handles turn back. An opendoor call during the handle steps therefore starts Open while
		// Close is still running.
		Door.GetComponent<UnityEngine.Collider>().enabled = false;
		Door.GetComponent<UnityEngine.AudioSource>().clip = closeSound;
		Door.GetComponent<UnityEngine.AudioSource>().PlayOneShot(closeSound, 1);
		Door.GetComponent<UnityEngine.Animation>().clip = DoorClose;
		Door.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(DoorClose.length);
		dclosed = true;
		Door.GetComponent<UnityEngine.Collider>().enabled = true;
		Ruchka1.GetComponent<UnityEngine.AudioSource>().clip = switchSound2;
		Ruchka1.GetComponent<UnityEngine.AudioSource>().PlayOneShot(switchSound2, 1);
		Ruchka1.GetComponent<UnityEngine.Animation>().clip = AnimateRuchka1Close;
		Ruchka1.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(AnimateRuchka1Close.length);
		Ruchka2.GetComponent<UnityEngine.AudioSource>().clip = switchSound2;
		Ruchka2.GetComponent<UnityEngine.AudioSource>().PlayOneShot(switchSound1, 1);
		Ruchka2.GetComponent<UnityEngine.Animation>().clip = AnimateRuchka2Close;
		Ruchka2.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(AnimateRuchka2Close.length);
		Ruchka3.GetComponent<UnityEngine.AudioSource>().clip = switchSound2;
		Ruchka3.GetComponent<UnityEngine.AudioSource>().PlayOneShot(switchSound2, 1);
		Ruchka3.GetComponent<UnityEngine.Animation>().clip = AnimateRuchka3Close;
		Ruchka3.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(AnimateRuchka3Close.length);
		Ruchka4.GetComponent<UnityEngine.AudioSource>().clip = switchSound2;
		Ruchka4.GetComponent<UnityEngine.AudioSource>().PlayOneShot(switchSound1, 1);
		Ruchka4.GetComponent<UnityEngine.Animation>().clip = AnimateRuchka4Close;
		Ruchka4.GetComponent<UnityEngine.Animation>().Play();
		yield return new UnityEngine.WaitForSeconds(AnimateRuchka4Close.length);
	}

	public virtual void Main()
	{
	}
}
