using UnityEngine;
using System.Collections;

/// <summary>
/// Brings the helicopter into the level and keeps it turned toward the player while it is active.
/// </summary>
[System.Serializable]
public class HeliInstantiate : MonoBehaviour 
{
	public GameObject prefebHeli;
	public GameObject targetPoint;
	public static bool isRotateTowardsPlayer;
	public static bool isNextBox;
	GameObject heli;

	void Start ()
	{
		heli = (GameObject)Instantiate( prefebHeli,transform.position,transform.rotation );
	}

	void Update ()
	{
		isRotateTowardsPlayer = heli.activeSelf;
		Quaternion targetRotation = Quaternion.LookRotation( targetPoint.transform.position - heli.transform.position,Vector3.up );
		heli.transform.rotation = Quaternion.Slerp( heli.transform.rotation,targetRotation,Time.deltaTime * 2 );
	}
}
