/*
 * Runs level 1 frame by frame and checks the helicopters: the spawned Apache clone turns toward
 * the player, its gun fires the reused Orb after a wait, the sound setting and a tap switch gun
 * sounds off, the Orb drains the player's health until time stops and a failed button is drawn,
 * and shooting the Apache down stops the attack. Each test starts with one frame already run, so
 * Start methods have happened and the clone exists.
 */
using UnityEngine;
using Xunit;

public class HeliTests : Level
{
	GameObject apache;
	GameObject orb;

	public HeliTests () : base( 1 )
	{
		// The first frame runs HeliInstantiate.Start, which makes the Apache(Clone) that the
		// fields below read.
		Engine.Frame();
		apache = Find( "Apache(Clone)" );
		orb = apache.transform.Find( "Orb" ).gameObject;
	}

	static bool Active (GameObject parent, string path)
	{
		return parent.transform.Find( path ).gameObject.activeInHierarchy;
	}

	static float Health ()
	{
		return Find( "Player" ).GetComponent<PlayerProperties>().playerHealth;
	}

	[Fact]
	public void ApacheIsSpawnedAndTurnsTowardThePlayer ()
	{
		Assert.True( HeliInstantiate.isRotateTowardsPlayer );
		Assert.True( ( (AudioSource)apache.GetComponent( typeof( AudioSource ) ) ).enabled );
		Frames( 180 );
		Vector3 facing = apache.transform.rotation * Vector3.forward;
		Vector3 toPlayer = Find( "Player" ).transform.position - apache.transform.position;
		Assert.True( System.Numerics.Vector3.Dot( System.Numerics.Vector3.Normalize( facing ),System.Numerics.Vector3.Normalize( toPlayer ) ) > 0.99f );
		apache.SetActive( false );
		Engine.Frame();
		Assert.False( HeliInstantiate.isRotateTowardsPlayer );
	}

	[Fact]
	public void GunWaitsThenFiresTheOrbAgainEveryTwoSeconds ()
	{
		// With the constructor's frame, 171 frames at 1/60 s make 2.85 s, short of the waitTime of
		// 3 set in Levels; 15 more reach 3.1 s.
		Frames( 170 );
		Assert.False( orb.activeSelf );
		Assert.False( Active( apache,"Gun/muzzleFlash" ) );
		Frames( 15 );
		Assert.True( orb.activeSelf );
		Assert.True( Active( apache,"Gun/muzzleFlash/HeliGunSound" ) );
		for( int i = 0; i < 130 && orb.activeSelf; i++ )
			Engine.Frame();
		Assert.False( orb.activeSelf );
		// Once back, the Orb sits 5 above the muzzle flash, where the next shot starts.
		Assert.Equal( ( apache.transform.Find( "Gun/muzzleFlash" ).position + new Vector3( 0,5,0 ) ).ToString(),orb.transform.position.ToString() );
		Engine.Frame();
		Assert.True( orb.activeSelf );
	}

	[Fact]
	public void GunSoundIsOffWhenSoundIsOff ()
	{
		PlayerPrefs.SetString( "SoundOn","False" );
		Frames( 185 );
		Assert.True( Active( apache,"Gun/muzzleFlash" ) );
		Assert.False( Active( apache,"Gun/muzzleFlash/HeliGunSound" ) );
	}

	[Fact]
	public void OrbOutDrainsHealthDownToTheFailedMenu ()
	{
		Frames( 185 );
		Assert.True( OrbController.isFire );
		float health = Health();
		Engine.Frame();
		Assert.Equal( health - 0.05f,Health(),3 );
		// At the 0.05 a frame shown above, 0.08 runs out within two frames, and the third frame
		// lets the failed menu draw.
		Find( "Player" ).GetComponent<PlayerProperties>().playerHealth = 0.08f;
		Frames( 3 );
		Assert.Equal( 0,Time.timeScale );
		Assert.NotEqual( default( Rect ),Drawn( "button style7" ) );
	}

	[Fact]
	public void SecondHelicopterBlinksAndItsSoundFollowsTheSettingAndPause ()
	{
		GameObject heli = Find( "Heli2" );
		Frames( 90 );
		Assert.True( Active( heli,"Gun/muzzleFlash" ) );
		Assert.True( Active( heli,"Gun/HeliGunSound" ) );
		PlayerPrefs.SetString( "SoundOn","False" );
		Engine.Frame();
		Assert.False( Active( heli,"Gun/HeliGunSound" ) );
		PlayerPrefs.SetString( "SoundOn","True" );
		Tap( 1230,50 );
		Engine.Frame();
		Assert.False( Active( heli,"Gun/HeliGunSound" ) );
	}

	[Fact]
	public void ShootingTheApacheDownStopsTheAttack ()
	{
		Frames( 185 );
		Assert.True( Program.Aim( "Apache(Clone)" ) );
		// Screen coordinates with y from the bottom, held for one frame only.
		Engine.Touch( 1180,150 );
		Frames( 35 );
		Assert.False( apache.activeSelf );
		Assert.False( OrbController.isFire );
		float health = Health();
		Frames( 180 );
		Assert.Equal( health,Health() );
		GameObject heli = Find( "Heli2" );
		Assert.False( Active( heli,"Gun/muzzleFlash" ) );
		Assert.False( Active( heli,"Gun/HeliGunSound" ) );
	}
}
