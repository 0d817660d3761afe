/*
 * Builds each level by creating game objects, adding components and setting the public fields
 * those components read, and all holds the builders in level order for Engine.Load to call. Small
 * helpers make tagged boxes with colliders, children placed at the parent's position, named clips,
 * skins with numbered styles, and prefabs taken out of the scene. The Apache is wired with its
 * children first and only then removed from the scene, so the copy that HeliInstantiate makes has
 * its own children and fields pointing into itself.
 */
using UnityEngine;

/// <summary>
/// Builds the two levels in code, in place of the Unity scenes: only the objects that the scripts
/// look up or are given, with public fields wired as the inspector would.
/// </summary>
public static class Levels
{
	/// <summary>
	/// The index in this array is the level number: Menu is level 0, which Program loads first, and
	/// Game is level 1.
	/// </summary>
	public static System.Action[] all = { Menu, Game };

	public static void Menu ()
	{
		GameObject music = new GameObject( "MenuMusic" );
		music.AddComponent<AudioSource>();
		menu mainMenu = new GameObject( "Menu" ).AddComponent<menu>();
		// Load gives null when Resources/title.png does not exist, so these fields may be null.
		mainMenu.title = Load( "title" );
		mainMenu.mainbg = Load( "mainbg" );
		mainMenu.bgs = Load( "bgs" );
		// Skin( 3 ) makes customStyles named style0 to style2, so an index of 3 or more would be
		// out of range.
		mainMenu.mySkin = Skin( 3 );
		mainMenu.MenuAudio = music;
	}

	public static void Game ()
	{
		Box( "Terrain","Terrain",new Vector3( 0,-0.5f,0 ),new Vector3( 1000,1,1000 ) );
		Box( "Container","Container",new Vector3( -40,2,40 ),new Vector3( 6,4,12 ) );
		Box( "Tower","Tower",new Vector3( 40,10,40 ),new Vector3( 6,20,6 ) );
		Box( "HealthBox","Health",new Vector3( 0,1,-30 ),new Vector3( 2,2,2 ) );
		Box( "Enemy1","enemy1",new Vector3( -40,1,-40 ),new Vector3( 2,2,2 ) );

		GameObject mainCamera = new GameObject( "Main Camera" );
		mainCamera.tag = "MainCamera";
		mainCamera.transform.position = new Vector3( 0,2,0 );
		mainCamera.AddComponent<Camera>();

		GameObject player = new GameObject( "Player" );
		player.transform.position = new Vector3( 0,1,0 );
		PlayerRotation rotation = player.AddComponent<PlayerRotation>();
		PlayerProperties properties = player.AddComponent<PlayerProperties>();
		player.AddComponent<AudioSource>();
		rotation.character = Child( "Character",player ).AddComponent<CharacterController>();
		rotation.SPlayerProperties = properties;
		properties.SPlayerRotation = rotation;
		properties.RL = Child( "RL",player );
		properties.GunMachine = Child( "GunMachine",player );
		properties.GunMachine.AddComponent<Animation>();
		properties.GunMachine.SetActive( false );
		// AKGun and GunMachine are the same object, so activating one activates the other.
		properties.AKGun = properties.GunMachine;
		rotation.rlRocket = Child( "Rocket",properties.RL );
		rotation.rlRocket.AddComponent<Rigidbody>();
		rotation.prefebRLPartical = Child( "RLParticle",properties.RL );
		rotation.gunFireFlamePos = Child( "FlamePos1",properties.GunMachine );
		rotation.gunFireFlamePos2 = Child( "FlamePos2",properties.GunMachine );
		// The bullet is a prefab outside the scene; the Rigidbody added after Prefab still travels
		// with each copy, since Instantiate clones every component.
		rotation.gunBullet = Prefab( "Bullet" );
		rotation.gunBullet.AddComponent<Rigidbody>();
		rotation.prefebMetal = Prefab( "MetalEffect" );
		rotation.prefebWood = Prefab( "WoodEffect" );
		rotation.prefebTerrain = Prefab( "TerrainEffect" );
		rotation.prefabExplosion = Prefab( "Explosion" );
		rotation.wayPoint = new GameObject( "WayPoint" );
		rotation.cameraPos = mainCamera;
		rotation.guiSkin = Skin( 9 );
		rotation.gunheliPower = new int[15];
		for( int i = 0; i < 15; i++ )
			rotation.gunheliPower[i] = 10;
		rotation.FireSound = Clip( "FireSound" );
		rotation.EmptyBurstSound = Clip( "EmptyBurstSound" );
		rotation.RLFireSound = Clip( "RLFireSound" );
		rotation.metalSound = Clip( "metalSound" );
		rotation.Bomb = Clip( "Bomb" );
		rotation.enemysound = Clip( "enemysound" );

		GameObject apache = new GameObject( "Apache" );
		apache.tag = "Heli11";
		apache.AddComponent<BoxCollider>().size = new Vector3( 12,5,12 );
		apache.AddComponent<AudioSource>().enabled = false;
		HeliGunController gun = apache.AddComponent<HeliGunController>();
		gun.backFan = Child( "BackFan",apache );
		gun.topfan = Child( "TopFan",apache );
		// Child places each child at its parent's position, so Gun, muzzleFlash and the Orb all
		// start at the Apache's origin (0,0,0).
		gun.heliMuzzelFlash = Child( "muzzleFlash",Child( "Gun",apache ) );
		Child( "HeliGunSound",gun.heliMuzzelFlash ).AddComponent<AudioSource>();
		gun.heliMuzzelFlash.SetActive( false );
		gun.prefebgunBullet = Child( "Orb",apache );
		gun.prefebgunBullet.SetActive( false );
		gun.prefebgunBullet.AddComponent<Rigidbody>();
		gun.prefebgunBullet.AddComponent<OrbController>();
		gun.waitTime = 3;
		gun.targetPoint = player;
		// Taken out of the scene only after wiring: Instantiate remaps backFan, topfan,
		// heliMuzzelFlash and prefebgunBullet to the clone's children, while targetPoint lies
		// outside the copied hierarchy and keeps pointing at the scene player.
		Engine.Prefab( apache );

		HeliInstantiate spawn = new GameObject( "HeliSpawn" ).AddComponent<HeliInstantiate>();
		spawn.transform.position = new Vector3( 0,20,100 );
		spawn.prefebHeli = apache;
		spawn.targetPoint = player;

		GameObject heli = Box( "Heli2","Heli21",new Vector3( 60,25,0 ),new Vector3( 12,5,12 ) );
		HeliMainWingSpin spin = heli.AddComponent<HeliMainWingSpin>();
		spin.backFan = Child( "BackFan",heli );
		spin.topfan = Child( "TopFan",heli );
		Child( "muzzleFlash",Child( "Gun",heli ) ).SetActive( false );
		// Find reuses the Gun made on the line above; another Child call would add a second Gun.
		Child( "HeliGunSound",heli.transform.Find( "Gun" ).gameObject ).AddComponent<AudioSource>();
		spin.SPlayerRotation = rotation;
	}

	static Texture Load (string name)
	{
		return (Texture)Resources.Load( name,typeof( Texture ) );
	}

	static GUISkin Skin (int count)
	{
		GUISkin skin = new GUISkin();
		skin.customStyles = new GUIStyle[count];
		for( int i = 0; i < count; i++ )
			skin.customStyles[i] = new GUIStyle { name = "style" + i };
		return skin;
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	static GameObject Box (string name, string tag, Vector3 position, Vector3 size)
	{
		GameObject box = new GameObject( name );
		box.tag = tag;
		box.transform.position = position;
		box.AddComponent<BoxCollider>().size = size;
		return box;
	}

	/// <summary>
	/// Positions are world values copied once, so moving the parent later does not move the child.
	/// </summary>
	static GameObject Child (string name, GameObject parent)
	{
		GameObject child = new GameObject( name );
		child.transform.parent = parent.transform;
		child.transform.position = parent.transform.position;
		return child;
	}

	/// <summary>
	/// The new object is removed from the scene at once, so it is neither updated nor found, only
	/// copied.
	/// </summary>
	static GameObject Prefab (string name)
	{
		return Engine.Prefab( new GameObject( name ) );
	}
}
