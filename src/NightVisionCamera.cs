/*
 * Switches between a normal camera and a night-vision camera and plays an on or off sound. The
 * NVCameraOff flag records which camera is active, and cameraon calls On or Off based on it.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class NightVisionCamera : UnityEngine.MonoBehaviour
{
	public UnityEngine.Camera FPSCamera;

	public UnityEngine.Camera NVCamera;

	public UnityEngine.AudioSource SoundListener;

	public UnityEngine.AudioClip SoundNVCameraOn;

	public UnityEngine.AudioClip SoundNVCameraOff;

	public bool NVCameraOff;

	public NightVisionCamera()
	{
		NVCameraOff = true;
	}

	public virtual void cameraon()
	{
		if (NVCameraOff)
		{
			On();
		}
		else
		{
			Off();
		}
	}

	public virtual void On()
	{
		FPSCamera.enabled = false;
		SoundListener.GetComponent<UnityEngine.AudioSource>().clip = SoundNVCameraOn;
		SoundListener.Play();
		NVCameraOff = false;
		NVCamera.enabled = true;
	}

	public virtual void Off()
	{
		NVCamera.enabled = false;
		SoundListener.GetComponent<UnityEngine.AudioSource>().clip = SoundNVCameraOff;
		// Off plays its clip as a one-shot at half volume, while On restarts the source with Play
		// at the source's own volume.
		SoundListener.PlayOneShot(SoundNVCameraOff, 0.5f);
		NVCameraOff = true;
		FPSCamera.enabled = true;
	}

	public virtual void Main()
	{
	}
}
