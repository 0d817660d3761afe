/*
 * Plays the game level (level 1) through engine frames, touches and aiming. It checks the HUD,
 * rocket firing and reloading, and gun hits that act by the target's kind. It also covers weapon
 * switching, the pause and failed menus, death handling and the player's stored properties. Fire
 * holds a touch on the fire control for one frame. Aim must succeed before a shot.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Level
{
	PlayerRotation player;
	PlayerProperties properties;

	public PlayerTests () : base( 1 )
	{
		// One frame runs first so the level's objects exist before Player is looked up.
		Engine.Frame();
		player = Find( "Player" ).GetComponent<PlayerRotation>();
		properties = Find( "Player" ).GetComponent<PlayerProperties>();
	}

	static void Fire ()
	{
		// Touch is used rather than Tap, and the fire control acts on frames where it is held.
		Engine.Touch( 1180,150 );
		Engine.Frame();
	}

	static void Aim (string name)
	{
		// Program.Aim has to report success, so a test fails at once if the named target cannot be
		// aimed at.
		Assert.True( Program.Aim( name ) );
	}

	static int Count (string name)
	{
		return Engine.objects.FindAll( g => g.name == name ).Count;
	}

	[Fact]
	public void HudDrawsCrosshairButtonsAndHealthBar ()
	{
		properties.playerHealth = 500;
		Engine.Frame();
		Assert.Equal( new Rect( 14,14,239,30 ),Drawn( "texture clockBG" ) );
		// Health 500 of 1000 gives 0.5 × 239 / 1.23 ≈ 97.15 as the bar's width.
		Assert.Equal( 500f / 1000 * 239 / 1.23f,Drawn( "texture clockFG" ).width,3 );
		Assert.Equal( 32,Drawn( "texture targetPointer" ).width );
		Assert.Equal( 155.52f,Drawn( "texture texFire" ).width,2 );
		Fire();
		// The fire texture widens from 155.52 to 169.92 on a frame where it is held.
		Assert.Equal( 169.92f,Drawn( "texture texFire" ).width,2 );
		Assert.NotEqual( default( Rect ),Drawn( "button texPause style0" ) );
	}

	[Fact]
	public void RocketFiresThenReloadsWithinTheNextWholeSecond ()
	{
		Fire();
		Assert.Equal( 1,Count( "Rocket(Clone)" ) );
		Assert.True( Said( "sound: RLFireSound" ) );
		// After a shot the loaded rocket object is gone until the reload brings it back. A second
		// Fire before that adds no rocket.
		Assert.Null( Find( "Rocket" ) );
		Fire();
		Assert.Equal( 1,Count( "Rocket(Clone)" ) );
		Frames( 60 );
		Assert.NotNull( Find( "Rocket" ) );
		Fire();
		Assert.Equal( 2,Count( "Rocket(Clone)" ) );
	}

	[Fact]
	public void RocketDownsHelicopterHalfASecondLater ()
	{
		// Steps until the fraction of the current second reaches 0.7, so the timings that follow
		// start from a known point.
		while( Time.time % 1 < 0.7f )
			Engine.Frame();
		Aim( "Apache(Clone)" );
		Fire();
		Frames( 20 );
		Aim( "Tower" );
		Fire();
		// After 4 frames the helicopter is still up, and after 10 more it is down.
		Frames( 4 );
		Assert.NotNull( Find( "Apache(Clone)" ) );
		Frames( 10 );
		Assert.Null( Find( "Apache(Clone)" ) );
		Assert.NotNull( Find( "Explosion(Clone)" ) );
		Assert.True( Said( "sound: Bomb" ) );
		Assert.NotNull( Find( "Tower" ) );
	}

	[Fact]
	public void RocketAtContainerExplodesASecondLaterFurtherAlongZ ()
	{
		Aim( "Container" );
		Fire();
		Frames( 55 );
		Assert.Null( Find( "Explosion(Clone)" ) );
		Frames( 10 );
		// The explosion's z is the aimed hit point's z plus 10.
		Assert.Equal( PlayerRotation.hit.point.z + 10,Find( "Explosion(Clone)" ).transform.position.z,3 );
	}

	[Fact]
	public void RocketAtEnemyOrTowerOrNothing ()
	{
		// This flag is static and survives from earlier tests, so it is cleared before the check.
		PlayerRotation.isanimation1 = false;
		Aim( "Enemy1" );
		Fire();
		Assert.True( PlayerRotation.isanimation1 );
		Assert.True( Said( "sound: enemysound" ) );
		Assert.Null( Find( "Explosion(Clone)" ) );
		Frames( 60 );
		Aim( "Tower" );
		Fire();
		Assert.NotNull( Find( "Explosion(Clone)" ) );
		Assert.True( Said( "sound: Bomb" ) );
		Frames( 180 );
		// The log is cleared so the Bomb sound from the tower shot does not satisfy the final
		// check.
		Engine.log.Clear();
		// The identity rotation aims the camera where the shot hits nothing, so no explosion or
		// Bomb sound should follow.
		Find( "Main Camera" ).transform.rotation = Quaternion.identity;
		Fire();
		Frames( 70 );
		Assert.Null( Find( "Explosion(Clone)" ) );
		Assert.False( Said( "sound: Bomb" ) );
	}

	[Fact]
	public void SwitchButtonSelectsTheGunAndBack ()
	{
		// This point hits the weapon switch button.
		Tap( 1010,580 );
		Assert.Equal( player.WEAPON_GUN,player.SelWeapon );
		Assert.NotNull( Find( "GunMachine" ) );
		Assert.Null( Find( "RL" ) );
		Engine.Frame();
		Assert.NotEqual( default( Rect ),Drawn( "button texRL style0" ) );
		Tap( 1010,580 );
		Assert.Equal( player.WEAPON_RL,player.SelWeapon );
		Assert.NotNull( Find( "RL" ) );
		Assert.Null( Find( "GunMachine" ) );
	}

	[Fact]
	public void GunFiresTwoBulletsEachTouchedFrameWithSoundOnlyWhenOn ()
	{
		Tap( 1010,580 );
		// The sound setting is read on each shot, so changing it between shots takes effect at
		// once.
		PlayerPrefs.SetString( "SoundOn","False" );
		Fire();
		// Each touched frame adds two bullets: 2 after one shot, 4 after two.
		Assert.Equal( 2,Count( "Bullet(Clone)" ) );
		Assert.False( Said( "sound: FireSound" ) );
		PlayerPrefs.SetString( "SoundOn","True" );
		Fire();
		Assert.Equal( 4,Count( "Bullet(Clone)" ) );
		Assert.True( Said( "sound: FireSound" ) );
	}

	[Fact]
	public void GunHitsActByTag ()
	{
		Tap( 1010,580 );
		properties.playerHealth = 400;
		Aim( "HealthBox" );
		Fire();
		Assert.Null( Find( "HealthBox" ) );
		// The health box sets health to the full 1000, not 400 plus an amount.
		Assert.Equal( 1000,properties.playerHealth );
		Engine.Frame();
		// A full bar is 239 / 1.23 ≈ 194.31 wide.
		Assert.Equal( 239 / 1.23f,Drawn( "texture clockFG" ).width,3 );
		Aim( "Container" );
		Fire();
		Assert.NotNull( Find( "MetalEffect(Clone)" ) );
		Assert.True( Said( "sound: metalSound" ) );
		Aim( "Tower" );
		Fire();
		Assert.NotNull( Find( "WoodEffect(Clone)" ) );
		// The camera now looks forward and down at 45°, so the shot lands on the ground.
		Find( "Main Camera" ).transform.rotation = Quaternion.LookRotation( new Vector3( 0,-1,1 ),Vector3.up );
		Fire();
		Assert.NotNull( Find( "TerrainEffect(Clone)" ) );
	}

	[Fact]
	public void GunDownsHelicopterWhenItsCountReachesExactlyZero ()
	{
		Tap( 1010,580 );
		// Starting the count at 2 means the first hit leaves 1 and the second reaches zero and
		// downs the helicopter.
		player.gunheliPower[0] = 2;
		Aim( "Apache(Clone)" );
		Fire();
		Assert.Equal( 1,player.gunheliPower[0] );
		Assert.NotNull( Find( "Apache(Clone)" ) );
		Fire();
		Assert.Null( Find( "Apache(Clone)" ) );
		Assert.NotNull( Find( "Explosion(Clone)" ) );
		Assert.True( Said( "sound: Bomb" ) );
	}

	[Fact]
	public void PauseMenuResumesRestartsOrGoesToMenu ()
	{
		// This point hits the pause button, and WayPoint goes away while paused.
		Tap( 1230,50 );
		Assert.True( player.isPause );
		Assert.Null( Find( "WayPoint" ) );
		Assert.NotEqual( default( Rect ),Drawn( "button style6" ) );
		Tap( 690,280 );
		Assert.False( player.isPause );
		Assert.NotNull( Find( "WayPoint" ) );
		Tap( 1230,50 );
		Tap( 690,410 );
		Assert.True( Said( "level loaded: 1" ) );
		// A restart rebuilds the scene, so Player is looked up again instead of using the field.
		Assert.False( Find( "Player" ).GetComponent<PlayerRotation>().isPause );
		Engine.Frame();
		Tap( 1230,50 );
		Tap( 690,560 );
		Assert.Equal( 0,Application.loadedLevel );
	}

	[Fact]
	public void DeathHidesWeaponsFreezesTimeAndShowsFailedMenu ()
	{
		// Health of zero counts as death, and -1 later does too.
		properties.playerHealth = 0;
		Engine.Frame();
		Assert.Null( Find( "RL" ) );
		Assert.Null( Find( "GunMachine" ) );
		Assert.Null( Find( "WayPoint" ) );
		Assert.Equal( 0,Time.timeScale );
		Assert.Equal( default( Rect ),Drawn( "button texPause style0" ) );
		Tap( 690,340 );
		Assert.Equal( 1,Time.timeScale );
		Assert.True( Said( "level loaded: 1" ) );
		Engine.Frame();
		Find( "Player" ).GetComponent<PlayerProperties>().playerHealth = -1;
		Engine.Frame();
		Tap( 690,480 );
		Assert.Equal( 1,Time.timeScale );
		Assert.Equal( 0,Application.loadedLevel );
	}

	[Fact]
	public void LevelFailedFlagShowsFailedMenuUntilItsButtonClearsIt ()
	{
		// This static flag alone brings up the failed menu, and its button clears it.
		levelfailed.islife = true;
		Engine.Frame();
		Assert.Equal( 0,Time.timeScale );
		Tap( 690,480 );
		Assert.False( levelfailed.islife );
		Assert.Equal( 1,Time.timeScale );
		Assert.Equal( 0,Application.loadedLevel );
	}

	[Fact]
	public void PropertiesStartFullResetAndDrainWhileAnOrbIsOut ()
	{
		// The starting values are 30 ammo, 0 armor, 0 grenades and 1000 health, and reset restores
		// them.
		Assert.Equal( new float[] { 30,0,0,1000 },new float[] { properties.playerAmmos,properties.playerArmorPower,properties.playerGernadesHave,properties.playerHealth } );
		properties.playerHealth = 10;
		properties.playerAmmos = 3;
		properties.resetPlayerProperties();
		Assert.Equal( 1000,properties.playerHealth );
		Assert.Equal( 30,properties.playerAmmos );
		// With the helicopter's Orb active, one frame takes health from 1000 to 999.95.
		Find( "Apache(Clone)" ).transform.Find( "Orb" ).gameObject.SetActive( true );
		Engine.Frame();
		Assert.Equal( 999.95f,properties.playerHealth,3 );
	}
}
