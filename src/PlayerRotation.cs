/*
 * Runs the player's weapons and touch controls. OnGUI draws the crosshair, health bar, fire, pause
 * and swap buttons and the pause and failure menus, and a touch inside rectFire starts CameraJerk.
 * CameraJerk spawns two bullets or one rocket, lifts the character slightly and starts checkHit,
 * which casts a ray through the screen centre into the static hit and acts on the collider's tag.
 * Gun hits count down gunheliPower through the heliNNHit methods; rocket hits destroy helicopters
 * outright or set the static isanimation flags. Update undoes the lift, and on zero health drops
 * both weapons and sets isPause, which stops Update and the fire controls.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]	
public class PlayerRotation : MonoBehaviour {
	
	
	public GameObject prefebFireEffect;
	Texture bgsfailed;
	public GameObject prefebMetal;
	public GameObject prefebWood;
	public GameObject prefebTerrain;
	public GameObject rlRocket;
	public GameObject prefebRLPartical;
	public GameObject gunFireFlamePos;
	public GameObject gunFireFlamePos2;
	public GameObject gunFireFlame;
	GameObject prefebRL;
	public GameObject prefabExplosion;
	public GameObject enemyFirePos;
	Texture bgs;
	
	
	/// <summary>
	/// Each flag from isanimation1 to isanimation15 is set true by a rocket hit on the matching
	/// enemy tag in checkHit, and no code in this class sets any of them back to false.
	/// </summary>
	[System.NonSerialized]
	public static bool isanimation1;
	[System.NonSerialized]
	public static bool isanimation2;
	[System.NonSerialized]
	public static bool isanimation3;
	[System.NonSerialized]
	public static bool isanimation4;
	[System.NonSerialized]
	public static bool isanimation5;
	[System.NonSerialized]
	public static bool isanimation6;
	[System.NonSerialized]
	public static bool isanimation7;
	[System.NonSerialized]
	public static bool isanimation8;
	[System.NonSerialized]
	public static bool isanimation9;
	[System.NonSerialized]
	public static bool isanimation10;
	[System.NonSerialized]
	public static bool isanimation11;
	[System.NonSerialized]
	public static bool isanimation12;
	[System.NonSerialized]
	public static bool isanimation13;
	[System.NonSerialized]
	public static bool isanimation14;
	[System.NonSerialized]
	public static bool isanimation15;
	[System.NonSerialized]
	public static bool isanimation16;
	
	public GameObject gunBullet;
	GameObject prefebgunBullet;
	GameObject prefebgunBullet2;
	GameObject explosion;
	public GameObject wayPoint;
	
	
	public bool isattack;
	Vector2 touchDeltaPosition;
	object y;
	object x;
	public float speed=0.8f;
	int playerGunBurst=30;
	int DplayerGunBurst=8;
	int rlGunBurst=1;
	int timeReload;
	int DtimeReload;
	int countReload=90;
	int counterRL=2;
	/// <summary>
	/// Whole-second Time.time threshold for the next rocket. It starts at 0, so the first rocket
	/// can fire as soon as Time.time passes 0.
	/// </summary>
	int nextFireTime;
	
	/// <summary>
	/// One counter per helicopter tag: index 0 is Heli11, 1 is Heli21, and so on up to 14 for
	/// Heli55, matching the heliNNHit methods. The array needs at least 15 entries, because
	/// heli55Hit reads index 14. A helicopter explodes only when its counter lands exactly on 0, so
	/// an entry that starts at 0 or below never triggers.
	/// </summary>
	public int[] gunheliPower;	
	[System.NonSerialized]
	public static int heliPower=25;
	[System.NonSerialized]
	public static float rotationSpeed=130;
	/// <summary>
	/// Every checkHit call overwrites this shared static. The heliNNHit methods read it, so they
	/// must run right after the raycast that set it, as checkHit calls them.
	/// </summary>
	[System.NonSerialized]
	public static RaycastHit hit;
	
	
	public bool isPause;
	
	bool isRL;
	[System.NonSerialized]
	public static bool isRocketFire;
	bool istexFire=true;
	
	bool isAdsPause=true;
	bool isDeathAds=true;
	
	public GUIText uiText;
	
	public PlayerProperties SPlayerProperties;
	
	public AudioClip ReloadSound;
	public AudioClip FireSound;
	public AudioClip TTFireSound;
	public AudioClip EmptyBurstSound;
	public AudioClip RLFireSound;
	public AudioClip woodSound;
	public AudioClip metalSound;
	public AudioClip Bomb;
	
	public AudioClip enemysound;
	
	
	/// <summary>
	/// These are read once, when the component is created, so every rectangle below is sized for
	/// the screen at that moment. Most sizes scale by SH alone, which keeps the buttons square on
	/// any aspect ratio.
	/// </summary>
	float SW=Screen.width;
    float SH=Screen.height;
	
	public GUISkin guiSkin;
	Texture texPause;
	Texture texFire;
	Texture texRL;
	Texture texSecGun;
	Texture texDifGun;
	Texture targetPointer;
	Texture clockBG;
	Texture clockFG;
	Texture texResume;
	Texture texRestart;
	Texture texMenu;
	Texture texBG;
	public float clockFGMaxWidth;
	public float currentHealth;
	float startTime;
	int btnHealthX;
	int btnHealthY;
	int btnHealthWidth;
	int btnHealthHeight;
	
	public GameObject cameraPos;
	public Vector3 cameraVec;
	
	public int WEAPON_GUN=1;
	public int WEAPON_RL=2;
	/// <summary>
	/// The value 0 selects neither weapon, and changeWeapon then switches both off. Update uses 0
	/// on death.
	/// </summary>
	public int SelWeapon=2;

	Rect rectFire;
	public CharacterController character;

	public virtual void  Start (){
		SelWeapon = WEAPON_RL;
		// Touch positions are measured from the bottom-left, while GUI rects are measured from the
		// top-left, so this rect's y of 0.1*SH is in touch coordinates. With SH=1000 it covers
		// touches 100 to 316 px above the bottom, and the fire texture drawn at y=0.7*SH spans 84
		// to 300 px above the bottom.
		rectFire=new Rect(SW-(SH*0.237f),(SH-(SH*0.9f)),(SH*0.216f),(SH*0.216f));
		
		cameraVec=cameraPos.transform.position;
		// This must run before the next lines, because clockFG.width would fail on a texture that
		// has not been loaded yet.
		loadResources();
		// Nothing shown here reads it back.
		startTime= 10.0f;
		clockFGMaxWidth = clockFG.width;
		// This is on a 0 to 100 scale that OnGUI uses only while playerHealth is exactly 1000.
		currentHealth=100;
		
		// For SH=720 this gives a 239 by 30 px bar, 14 px in from the top-left corner.
		btnHealthWidth=(int)(SH*0.332f);
		btnHealthHeight=(int)(SH*0.043f);
		btnHealthX=(int)(SH*0.02f);
		btnHealthY=(int)(SH*0.02f);
		
		// The skin needs at least nine custom styles. Style 0 is used by the pause and swap
		// buttons, and styles 6 to 8 by the menu buttons.
		guiSkin.customStyles[0].fontSize=(int)(SH*0.035f);
		guiSkin.customStyles[1].fontSize=(int)(SH*0.055f);
		guiSkin.customStyles[2].fontSize=(int)(SW*0.05f);
		
	}



	public virtual void  loadResources (){
		// Resources.Load returns null for a missing asset, and the failure shows up later, when
		// OnGUI draws the texture or Start reads its width.
		texPause= (Texture)Resources.Load("texPause", typeof(Texture));
		texFire= (Texture)Resources.Load("texFire", typeof(Texture));
		texRL= (Texture)Resources.Load("texRL", typeof(Texture));
		
		texDifGun= (Texture)Resources.Load("texDifGun", typeof(Texture));
		targetPointer= (Texture)Resources.Load("targetPointer", typeof(Texture));
		clockBG= (Texture)Resources.Load("clockBG", typeof(Texture));
		clockFG= (Texture)Resources.Load("clockFG", typeof(Texture));
		texResume= (Texture)Resources.Load("texResume", typeof(Texture));
		texRestart= (Texture)Resources.Load("texRestart", typeof(Texture));
		texMenu= (Texture)Resources.Load("texMenu", typeof(Texture));
		texBG= (Texture)Resources.Load("texBG", typeof(Texture));
		 bgsfailed= (Texture)Resources.Load("bgsfailed", typeof(Texture));
		bgs= (Texture)Resources.Load("bgs", typeof(Texture));
		
	}
	

	public virtual void  Update (){
		
		
		// While paused, the death check below is skipped as well, so it runs only once: it sets
		// isPause itself.
		if(isPause)
			return;
		
			
		
		
		// Once the AK animation has stopped, the character goes back to this object's height,
		// undoing the 0.05 lift that CameraJerk applies on each gun shot.
		if(!SPlayerProperties.AKGun.animation.isPlaying
		&& SelWeapon == WEAPON_GUN)
		{
			
			Vector3 characterPos = character.transform.position;
			characterPos.y = transform.position.y;
			character.transform.position = characterPos;
		}
		
		if(SPlayerProperties.playerHealth<=0)
		{
			
			if(wayPoint.activeSelf)
				wayPoint.SetActive(false);
			// SelWeapon 0 makes changeWeapon switch off both the rocket launcher and the machine
			// gun.
			SelWeapon=0;
			changeWeapon();
			
			isPause=true;

			
		}

		
	}// Update End
	
	public virtual void  OnGUI (){
		
		GUI.skin=guiSkin;
		
		 if(SPlayerProperties.playerHealth>0)
		 
			GUI.DrawTexture(new Rect((SW/2)-(targetPointer.width/3.7f),(SH/2)-(targetPointer.height/3.4f),(targetPointer.width/2),(targetPointer.height/2)),targetPointer);
		
		
		
		 
		// Time.timeScale 0 freezes physics and every WaitForSeconds, so the rocket reload and the
		// delayed explosions stall until a button sets it back to 1.
		if(SPlayerProperties.playerHealth<=0||levelfailed.islife){
			
		
			
			Time.timeScale=0;
			
			if(isDeathAds){
				}
		
		GUI.DrawTexture(new Rect(SW*0.32f,SH*0.1f,SH*0.8f,SH*0.8f),bgsfailed);
		// texBG is drawn after bgsfailed, so it sits on top of it.
		GUI.DrawTexture(new Rect(0.0f,0.0f,SW,SH),texBG);
		
		
			
			if(GUI.Button(new Rect((SW*0.44f),(SH*0.4f),(SH*0.36f),(SH*0.16f)),string.Empty,guiSkin.customStyles[7])){
			
				Application.LoadLevel(Application.loadedLevel);
				
				// Statics and Time.timeScale outlive a scene load, so both are reset by hand.
				levelfailed.islife=false;
				
				isAdsPause=true;
				Time.timeScale=1;
			}
				
				
			if(GUI.Button(new Rect((SW*0.44f),(SH*0.6f),(SH*0.36f),(SH*0.16f)),string.Empty,guiSkin.customStyles[8])){
				Application.LoadLevel(0);
				
				levelfailed.islife=false;
				
				isAdsPause=true;
					Time.timeScale=1;
			}
			
			
			}
			
			
		if(isPause==false)
		{
		
		// Whenever the game is not paused, the Apache(Clone) audio source is switched back on,
		// with up to three scene searches per GUI call.
		if(GameObject.Find("Apache(Clone)")&&!((AudioSource)GameObject.Find("Apache(Clone)").GetComponent(typeof(AudioSource))).enabled)
				((AudioSource)GameObject.Find("Apache(Clone)").GetComponent(typeof(AudioSource))).enabled=true;
				
				float healthBarWidth;
				
				// At exactly 1000 the bar uses currentHealth on its 0 to 100 scale. Any other
				// value is copied into currentHealth and read on a 0 to 1000 scale. With a 239 px
				// bar and 500 health the fill is 0.5*239/1.23, about 97 px. A full bar is about
				// 194 px, roughly 81% of the background.
				if(SPlayerProperties.playerHealth==1000)
					healthBarWidth= ((currentHealth/100)*(btnHealthWidth))/1.23f;
					else
					{
						currentHealth=SPlayerProperties.playerHealth;
							healthBarWidth= ((currentHealth/1000)*(btnHealthWidth))/1.23f;
						}
				GUI.DrawTexture(new Rect(btnHealthX,btnHealthY,btnHealthWidth,btnHealthHeight),clockBG);
				GUI.DrawTexture(new Rect(btnHealthX,btnHealthY,healthBarWidth,btnHealthHeight),clockFG);
		
			// Touches are polled on every OnGUI call, which Unity makes once per GUI event and
			// usually more than once a frame. So a held touch in gun mode starts CameraJerk on
			// each call; only rocket mode is rate-limited. istexFire ends up reflecting the last
			// touch checked.
			for(int i=0; i < Input.touchCount; i++)
			{
				if(rectFire.Contains(Input.GetTouch(i).position)==true && Input.touchCount>0)
				{
						
					istexFire=false;
						
						if(SelWeapon == WEAPON_RL)
						{
							// Rockets have a cooldown. nextFireTime is truncated to a whole second:
							// firing at Time.time 3.4 stores 4, so the next shot is allowed after
							// 0.6 s. The wait is always under one second.
							if(counterRL<=0 && Time.time>nextFireTime)
							{
								
								nextFireTime = (int)(Time.time + 1);
								AudioSource.PlayClipAtPoint(EmptyBurstSound,transform.position);
								
							}
							else
							{
								
								if(Time.time>nextFireTime)
								{
									nextFireTime = (int)(Time.time + 1);
									StartCoroutine(CameraJerk());
								}
							
							}
						}
						if(SelWeapon == WEAPON_GUN)
							StartCoroutine(CameraJerk());
						
				}
				else
					
					istexFire=true;
			}
			
			if( istexFire==false)
			{
				// The pressed look lasts for this one call unless a touch clears the flag again.
				// It draws the texture 20 px larger and shifted 5 px up and left.
				istexFire=true;
				
					GUI.DrawTexture(new Rect(SW-(SH*0.237f)-5,(SH-(SH*0.3f))-5,(SH*0.236f),(SH*0.236f)),texFire);
			}
			else
			{
				
					GUI.DrawTexture(new Rect(SW-(SH*0.237f),(SH-(SH*0.3f)),(SH*0.216f),(SH*0.216f)),texFire);
			}
			
				
				}// if pause End
			
			 if(SPlayerProperties.playerHealth>0 && isPause==false)
			 {
				// Pausing only sets isPause and hides the waypoint, and Time.timeScale stays at 1.
				// Physics and other scripts keep running; only Update and the fire handling stop.
				if(GUI.Button(new Rect(SW-(SH*0.119f),(SH*0.02f),(SH*0.108f),(SH*0.108f)),texPause,guiSkin.customStyles[0]))
				{
					
					
					isPause= true;
					wayPoint.SetActive(false);
					
				}
				// The button shows the weapon that pressing it would switch to: texDifGun while
				// the rocket launcher is selected.
				if(GUI.Button(new Rect(SW-(SH*0.474f),(SH-(SH*0.3f)),(SH*0.216f),(SH*0.216f)),SelWeapon==WEAPON_RL?texDifGun:texRL,guiSkin.customStyles[0]))
				{
					SelWeapon=SelWeapon==WEAPON_RL?WEAPON_GUN:WEAPON_RL;
					changeWeapon();
				}
				
				}
				
				// The pause menu is hidden while HeliInstantiate.isNextBox is true, even when
				// paused.
				if(isPause==true&&SPlayerProperties.playerHealth>0 &&!HeliInstantiate.isNextBox)
				{
					if(isAdsPause)
						isAdsPause=false;
					
				GUI.DrawTexture(new Rect(SW*0.32f,SH*0.1f,SH*0.8f,SH*0.8f),bgs);
				GUI.DrawTexture(new Rect(0.0f,0.0f,SW,SH),texBG);
				
				
				if(GUI.Button(new Rect((SW*0.44f),(SH*0.32f),(SH*0.36f),(SH*0.16f)),string.Empty,guiSkin.customStyles[6])){
					
					isPause=false;
					isAdsPause=true;
					// Resume shows the waypoint again, because pausing hid it.
					wayPoint.SetActive(true);
					
				}
				
				if(GUI.Button(new Rect((SW*0.44f),(SH*0.5f),(SH*0.36f),(SH*0.16f)),string.Empty,guiSkin.customStyles[7])){
					
					Application.LoadLevel(Application.loadedLevel);
					isAdsPause=true;
				}
				
				if(GUI.Button(new Rect((SW*0.44f),(SH*0.7f),(SH*0.36f),(SH*0.16f)),string.Empty,guiSkin.customStyles[8])){
					
					// Scene index 0 is loaded. Time.timeScale needs no reset here, since pausing
					// never changed it.
					Application.LoadLevel(0);
					isAdsPause=true;
				}
			
				
				}
	
	}// OnGUI End

	public virtual IEnumerator  CameraJerk (){
	
		if(SelWeapon == WEAPON_GUN)
		{
			
			// Both bullets are pushed along this object's forward axis and removed after 1 s. They
			// are only visual, because the hit is decided at once by the ray in checkHit.
			prefebgunBullet=(GameObject)Instantiate(gunBullet,gunFireFlamePos.transform.position, Quaternion.identity);
			prefebgunBullet2=(GameObject)Instantiate(gunBullet,gunFireFlamePos2.transform.position, Quaternion.identity);
			prefebgunBullet.rigidbody.AddForce(transform.TransformDirection(new Vector3(0,0,20000)));
			prefebgunBullet2.rigidbody.AddForce(transform.TransformDirection(new Vector3(0,0,20000)));
			Destroy(prefebgunBullet,1);
			Destroy(prefebgunBullet2,1);
			
			// Gun fire is muted unless the SoundOn preference is exactly "True". The rocket sounds
			// below play without this check.
			if(PlayerPrefs.GetString("SoundOn")=="True")
			{
				audio.clip=FireSound;
				audio.Play();
				
			}
			StartCoroutine(checkHit());
			
			Vector3 characterPos = character.transform.position;
			// This lift is undone in Update once the AK animation stops playing.
			characterPos.y = transform.position.y + 0.05f;
			character.transform.position = characterPos;
		}
		
		if(SelWeapon == WEAPON_RL)
		{
			prefebRLPartical.gameObject.SetActive(true);
			// The rocket is cloned from the rlRocket scene object's own pose. prefebRL keeps only
			// the newest clone, so checkHit's Destroy(prefebRL,1) affects the latest rocket.
			prefebRL=(GameObject)Instantiate(rlRocket,rlRocket.transform.position,rlRocket.transform.rotation);
			prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3(0,0,5000)));
			Destroy(prefebRL,4);
			
			
			// rlGunBurst starts at 1, and ReloadWeapon resets it to 1. So every rocket uses it up
			// and goes through the 1 s reload below, during which the launcher model is hidden.
			if(rlGunBurst>0)
			{
				StartCoroutine(checkHit());
				AudioSource.PlayClipAtPoint(RLFireSound,transform.position);
				
				Vector3 characterPos = character.transform.position;
				characterPos.y = transform.position.y + 0.05f;
				character.transform.position = characterPos;
				
				rlGunBurst-=1;
			}
			if(rlGunBurst<=0)
			{
				rlRocket.gameObject.SetActive(false);
				
				ReloadWeapon();
				// This wait uses scaled time, so a failure screen holds the launcher hidden until
				// Time.timeScale is back to 1.
				yield return new WaitForSeconds(1f);
				
				rlRocket.gameObject.SetActive(true);
			}
			
			if(counterRL==0)
			rlRocket.gameObject.SetActive(false);
			
		}
		
		
	}
	
	public virtual void   ReloadWeapon (){
		
		
		// Only the rocket launcher reloads: the particle effect goes off and one rocket is
		// restored.
		if(SelWeapon == WEAPON_RL)
		{
			prefebRLPartical.gameObject.SetActive(false);
			rlGunBurst=1;
		}
		
		
	}

	

	public virtual IEnumerator  checkHit (){

		// The ray passes through the centre of the main camera's viewport, where the crosshair is
		// drawn. With no collider hit, nothing below runs.
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5F, 0.5F, 0));
			
			
			
			if(!Physics.Raycast (ray, out hit))yield break;
			
			if(SelWeapon == WEAPON_GUN)
			{
				

				if (hit.collider.tag =="Container")
				{
					GameObject metalEffect=(GameObject)Instantiate(prefebMetal,hit.point ,transform.rotation);
					
					AudioSource.PlayClipAtPoint(metalSound,transform.position);
					Destroy(metalEffect,0.25f);
					}

				else if (hit.collider.tag =="Health")
				{
					hit.collider.gameObject.SetActive(false);
					// A health pickup sets full health and disappears from the scene.
					SPlayerProperties.playerHealth=1000;
					// The bar reads currentHealth on its 0 to 100 scale at exactly 1000, as at Start.
					currentHealth=100;
			
			}

			else if(hit.collider.tag =="Tower" || hit.collider.tag =="HouseObject")
				{

				GameObject woodEffect=(GameObject)Instantiate(prefebWood,hit.point ,transform.rotation);
				Destroy(woodEffect,0.75f);
				}

			
			else if(hit.collider.tag =="Terrain" || hit.collider.tag =="Untagged")
				{
				
				GameObject terrainEffect=(GameObject)Instantiate(prefebTerrain,hit.point ,transform.rotation);
				Destroy(terrainEffect,0.75f);
				
				}
			

			
				else if (hit.collider.tag =="Heli11")
				{
					// Each Heli tag goes to its own method, which subtracts from one gunheliPower
					// entry.
					heli11Hit();
				}
				else if (hit.collider.tag =="Heli21")
				{
					heli21Hit();
				}
				
				else if (hit.collider.tag =="Heli22")
				{
					heli22Hit();
				}
				
				else if (hit.collider.tag =="Heli31")
				{
					heli31Hit();
				}
				
				else if (hit.collider.tag =="Heli32")
				{
					heli32Hit();
				}
				
				else if (hit.collider.tag =="Heli33")
				{
					heli33Hit();
				}
				
				else if (hit.collider.tag =="Heli41")
				{
					heli41Hit();
				}
				
				else if (hit.collider.tag =="Heli42")
				{
					heli42Hit();
				}
				
				else if (hit.collider.tag =="Heli43")
				{
					heli43Hit();
				}
				
				else if (hit.collider.tag =="Heli44")
				{
					heli44Hit();
				}
				
				else if (hit.collider.tag =="Heli51")
				{
					heli51Hit();
				}
				
				else if (hit.collider.tag =="Heli52")
				{
					heli52Hit();
				}
				
				else if (hit.collider.tag =="Heli53")
				{
					heli53Hit();
				}
				
				else if (hit.collider.tag =="Heli54")
				{
					heli54Hit();
				}
				
				else if (hit.collider.tag =="Heli55")
				{
					heli55Hit();
				}

			
			}
			
			if(SelWeapon == WEAPON_RL)
			{
				// SelWeapon is checked once, before any wait, so swapping weapons during the delay
				// does not stop the explosion.
				RaycastHit rocketHit=hit;
				// A rocket destroys any listed helicopter outright after 0.5 s and ignores its
				// gunheliPower counter.
				if(hit.collider.tag =="Heli11" || hit.collider.tag =="Heli21"
						   || hit.collider.tag =="Heli22"
						   || hit.collider.tag =="Heli31"
						   || hit.collider.tag =="Heli32"
						   || hit.collider.tag =="Heli33"
						   || hit.collider.tag =="Heli41"
						   || hit.collider.tag =="Heli42"
						   || hit.collider.tag =="Heli43"
						   || hit.collider.tag =="Heli44"
						   || hit.collider.tag =="Heli51"
						   || hit.collider.tag =="Heli52"
						   || hit.collider.tag =="Heli53"
						   || hit.collider.tag =="Heli54"
						   || hit.collider.tag =="Heli55"
						   )
				{
					
					// hit is a shared static that a raycast started during this wait replaces, so
					// the code after the wait uses rocketHit, the copy taken before it.
					yield return new WaitForSeconds(0.5f);
					explosion=(GameObject)Instantiate(prefabExplosion,rocketHit.point,transform.rotation);
					Destroy(explosion,2);
						Destroy (prefebRL,1);
						rocketHit.collider.gameObject.SetActive(false);
						heliPower=10;
						
						AudioSource.PlayClipAtPoint(Bomb,transform.position);
						
				}
				
				else if(hit.collider.tag =="Container")
					{
						yield return new WaitForSeconds(1.0f);
					// The container explosion appears 10 units along world z from the hit point, 1
					// s after the hit.
					explosion=(GameObject)Instantiate(prefabExplosion,rocketHit.point + new Vector3(0,0,10),transform.rotation);
						Destroy(explosion,2);
						Destroy (prefebRL,1);
						}
				
				
				
				else if(hit.collider.tag =="enemy1")
				{
					// Enemy hits only set the flag and play a sound. No explosion is spawned here.
					isanimation1=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy2")
				{
					isanimation2=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy3")
				{
					isanimation3=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy4")
				{
					isanimation4=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy5")
				{
					isanimation5=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy6")
				{
					isanimation6=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy7")
				{
					isanimation7=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy8")
				{
					isanimation8=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy9")
				{
					isanimation9=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy10")
				{
					isanimation10=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy11")
				{
					isanimation11=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy12")
				{
					isanimation12=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy13")
				{
					isanimation13=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy14")
				{
					isanimation14=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
				else if(hit.collider.tag =="enemy15")
				{
					isanimation15=true;
						AudioSource.PlayClipAtPoint(enemysound,transform.position);
					
					}
			
			
			
				else if (hit.collider.tag =="Tower" || hit.collider.tag =="Terrain")
				{
					
				// No wait comes before this, so hit still holds this raycast's result.
				explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
					Destroy(explosion,2);
					AudioSource.PlayClipAtPoint(Bomb,transform.position);
			
				}
			}
			
		
		
	}
	
	
	
	public virtual void  changeWeapon (){
		// Both weapon models go off first, so at most one is active afterwards, and none when
		// SelWeapon is 0.
		SPlayerProperties.RL.SetActive(false);
		SPlayerProperties.GunMachine.SetActive(false);
		isRL=false;
		if(SelWeapon==WEAPON_RL)
		{
			isRL=true;
			SPlayerProperties.RL.SetActive(true);
		}
		
		// timeReload stays at 0 in this class, so any moment after the scene starts passes this
		// test.
		if(SelWeapon==WEAPON_GUN&&Time.time>timeReload)
			SPlayerProperties.GunMachine.SetActive(true);
	}
	
	
	/// <summary>
	/// Each gun hit on a Heli11 collider removes one point from index 0. When the count lands
	/// exactly on 0, the helicopter explodes and is deactivated. An inactive object's collider no
	/// longer takes raycasts, so the count stops there.
	/// </summary>
	public virtual void  heli11Hit (){


		gunheliPower[0]-=1;
											
		if(gunheliPower[0]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
	
	/// <summary>
	/// Same countdown as heli11Hit, for tag Heli21 and index 1.
	/// </summary>
	public virtual void  heli21Hit (){

		
		gunheliPower[1]-=1;

		if(gunheliPower[1]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}

	/// <summary>
	/// Same countdown, for tag Heli22 and index 2.
	/// </summary>
	public virtual void  heli22Hit (){

		
		gunheliPower[2]-=1;

		if(gunheliPower[2]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
	
	/// <summary>
	/// Same countdown, for tag Heli31 and index 3.
	/// </summary>
	public virtual void  heli31Hit (){

		
		gunheliPower[3]-=1;

		if(gunheliPower[3]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
	/// <summary>
	/// Same countdown, for tag Heli32 and index 4.
	/// </summary>
	public virtual void  heli32Hit (){

		
		gunheliPower[4]-=1;

		if(gunheliPower[4]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
	/// <summary>
	/// Same countdown, for tag Heli33 and index 5.
	/// </summary>
	public virtual void  heli33Hit (){

		
		gunheliPower[5]-=1;

		if(gunheliPower[5]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
	/// <summary>
	/// Same countdown, for tag Heli41 and index 6.
	/// </summary>
	public virtual void  heli41Hit (){

		
		gunheliPower[6]-=1;

		if(gunheliPower[6]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}

/// <summary>
/// Same countdown, for tag Heli42 and index 7.
/// </summary>
public virtual void  heli42Hit (){

		
		gunheliPower[7]-=1;

		if(gunheliPower[7]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
	
/// <summary>
/// Same countdown, for tag Heli43 and index 8.
/// </summary>
public virtual void  heli43Hit (){

	
		gunheliPower[8]-=1;

		if(gunheliPower[8]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
/// <summary>
/// Same countdown, for tag Heli44 and index 9.
/// </summary>
public virtual void  heli44Hit (){


	
		gunheliPower[9]-=1;

			if(gunheliPower[9]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
/// <summary>
/// Same countdown, for tag Heli51 and index 10.
/// </summary>
public virtual void  heli51Hit (){

	
		gunheliPower[10]-=1;

		if(gunheliPower[10]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
/// <summary>
/// Same countdown, for tag Heli52 and index 11.
/// </summary>
public virtual void  heli52Hit (){

	
		gunheliPower[11]-=1;

		if(gunheliPower[11]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
/// <summary>
/// Same countdown, for tag Heli53 and index 12.
/// </summary>
public virtual void  heli53Hit (){

	
		gunheliPower[12]-=1;

		if(gunheliPower[12]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
/// <summary>
/// Same countdown, for tag Heli54 and index 13.
/// </summary>
public virtual void  heli54Hit (){

	
		gunheliPower[13]-=1;

		if(gunheliPower[13]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}
	
/// <summary>
/// Same countdown, for tag Heli55 and index 14, the highest index the array must hold.
/// </summary>
public virtual void  heli55Hit (){
	
		gunheliPower[14]-=1;

		if(gunheliPower[14]==0)
		{
			explosion=(GameObject)Instantiate(prefabExplosion,hit.point,transform.rotation);
			Destroy(explosion,2);
			hit.collider.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(Bomb,transform.position);
			}

	}

		
	}
