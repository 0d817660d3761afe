using UnityEngine;
using System.Collections;

[System.Serializable]
public class HeliMainWingSpin : MonoBehaviour 
{
	public GameObject backFan;
	public GameObject topfan;
	public float wingsSpeed = 1000;
	public GameObject heliMuzzelFlash;
	GameObject prefebgunBullet;
	public GameObject gunBullet;
	public static bool isFire = true;
	public static bool isWait = false;
	public GameObject targetPoint;
	public PlayerRotation SPlayerRotation;

	void Update ()
	{
		if( SPlayerRotation.isPause )
			transform.Find( "Gun/HeliGunSound" ).gameObject.SetActive( false );

		backFan.transform.Rotate( wingsSpeed * Time.deltaTime,0,0 );
		topfan.transform.Rotate( 0,0,wingsSpeed * Time.deltaTime );

		if( HeliInstantiate.isRotateTowardsPlayer )
		{
			// A new blink starts only once the last one has switched the flash off, so the flash
			// stays on for a second and then goes dark for one frame.
			if( !transform.Find( "Gun/muzzleFlash" ).gameObject.activeSelf )
				StartCoroutine( blink() );
			// Sound follows the setting every frame; any value other than "False" turns it on,
			// unless the game is paused.
			if( PlayerPrefs.GetString( "SoundOn" ) == "False" || SPlayerRotation.isPause )
				transform.Find( "Gun/HeliGunSound" ).gameObject.SetActive( false );
			else
				transform.Find( "Gun/HeliGunSound" ).gameObject.SetActive( true );
		}
		if( !HeliInstantiate.isRotateTowardsPlayer )
		{
			transform.Find( "Gun/muzzleFlash" ).gameObject.SetActive( false );
			transform.Find( "Gun/HeliGunSound" ).gameObject.SetActive( false );
		}
	}

	public IEnumerator blink()
	{
		transform.Find( "Gun/muzzleFlash" ).gameObject.SetActive( true );
		yield return new WaitForSeconds( 1 );
		transform.Find( "Gun/muzzleFlash" ).gameObject.SetActive( false );
	}
}
