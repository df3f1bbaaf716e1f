/*
 * PickupWeapon activates weapon1 and deactivates weapon, then destroys both objects 0.4 s later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class PickupWeapons : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject weapon;

	public UnityEngine.GameObject weapon1;

	public PickupWeapons()
	{
	}

	public virtual IEnumerator PickupWeapon()
	{
		weapon1.active = true;
		weapon.active = false;
		yield return new UnityEngine.WaitForSeconds(0.4f);
		// Both objects are destroyed, including the one that was just activated, so weapon1 stays
		// active for only 0.4 s.
		UnityEngine.Object.Destroy(weapon1);
		UnityEngine.Object.Destroy(weapon);
	}

	public virtual void Main()
	{
	}
}
