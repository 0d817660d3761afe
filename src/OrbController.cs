using UnityEngine;
using System.Collections;

/// <summary>
/// On the helicopter's reused bullet: isFire holds while the bullet is out.
/// </summary>
[System.Serializable]
public class OrbController : MonoBehaviour 
{
	public static bool isFire;

	void OnEnable ()
	{
		isFire = true;
	}

	void OnDisable ()
	{
		isFire = false;
	}
}
