using UnityEngine;
using System.Collections;

/// <summary>
/// Spins the rotors and, while the helicopter faces the player, launches one reused bullet object.
/// </summary>
[System.Serializable]
public class HeliGunController : MonoBehaviour 
{
	public GameObject backFan;
	public GameObject topfan;
	public float wingsSpeed = 1000;
	public GameObject heliMuzzelFlash;
	public GameObject prefebgunBullet;
	public GameObject gunBullet;
	public static bool isFire = true;
	public static bool isWait = false;
	public int waitTime;
	public GameObject targetPoint;

	/// <summary>
	/// The gun waits waitTime seconds after the helicopter starts, with its one bullet ready.
	/// </summary>
	IEnumerator Start ()
	{
		isWait = false;
		isFire = true;
		yield return new WaitForSeconds( waitTime );
		isWait = true;
	}

	void Update ()
	{
		// Degrees per second scaled by frame time: at 1000 and 60 fps each rotor turns about 16.7
		// degrees a frame.
		backFan.transform.Rotate( wingsSpeed * Time.deltaTime,0,0 );
		topfan.transform.Rotate( 0,0,wingsSpeed * Time.deltaTime );

		if( HeliInstantiate.isRotateTowardsPlayer && isWait )
		{
			transform.Find( "Gun/muzzleFlash" ).gameObject.SetActive( true );
			if( PlayerPrefs.GetString( "SoundOn" ) == "False" )
				transform.Find( "Gun/muzzleFlash/HeliGunSound" ).gameObject.SetActive( false );
			// isFire is static, so it is shared by every HeliGunController; Fire clears it before
			// its first yield and sets it again once the bullet is parked.
			if( isFire )
				StartCoroutine( Fire() );

		}
		if( !HeliInstantiate.isRotateTowardsPlayer )
			transform.Find( "Gun/muzzleFlash" ).gameObject.SetActive( false );
	}

	public IEnumerator Fire ()
	{
		isFire = false;
		prefebgunBullet.SetActive( true );

		Quaternion targetRotation = Quaternion.LookRotation( targetPoint.transform.position - prefebgunBullet.gameObject.transform.position,Vector3.up );
		prefebgunBullet.transform.rotation = Quaternion.Slerp( prefebgunBullet.transform.rotation,targetRotation,Time.deltaTime * 2 );
		prefebgunBullet.rigidbody.AddForce( transform.TransformDirection( Vector3.forward * 50000 ) );
		
		yield return new WaitForSeconds( 2 );
		prefebgunBullet.SetActive( false );
		// Parks the hidden bullet 5 units above the muzzle flash, ready for the next launch.
		prefebgunBullet.transform.position = heliMuzzelFlash.transform.position + new Vector3( 0,5,0 );
		isFire = true;
	}
}
