/*
 * Draws the main menu with Unity's immediate-mode GUI and keeps the music and sound settings in
 * PlayerPrefs as the strings "True" or "False". Start rewrites both keys so that a missing or
 * unknown value becomes "True", then loads the textures from Resources. Update shows or hides the
 * menu audio object to match the music setting on each frame. OnGUI draws the backgrounds and
 * title, and while the static isQuit is false it also draws the setting toggles, a button that
 * loads scene 1 and a button that opens a store page.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour 
{
	private bool isPause = false;
	private Texture2D mainMenuBtnBG;

	public Texture title;
	private Texture helpBtn;
	private Texture helpText;
	private Texture startBtn;
	private Texture instructionBG;
	private Texture backText;
	private Texture musicOnText;
	private Texture musicOffText;
	private Texture texShare;
	private Texture texApp;
	private Texture texSoundOn;
	private Texture texSoundOff;
	private Texture texTitle;
	private	Texture texBG;

	public Texture mainbg,bgs;
	public static bool isQuit;
	
	public GUISkin mySkin;
	public int playerHealth;
	
	/// <summary>
	/// These are read once when the component is created, so the layout keeps the screen size from
	/// that moment; most sizes scale by SH so buttons keep their shape on wide screens.
	/// </summary>
	float SW = Screen.width;
	float SH = Screen.height;
	
	public GameObject MenuAudio;
	/// <summary>
	/// A square whose side is 25.6% of the screen height, placed in the bottom-left corner; with a
	/// height of 1000 it is Rect(0, 744, 256, 256).
	/// </summary>
	Rect rectTryMe = new Rect(0,Screen.height - (Screen.height*0.256f),(Screen.height*0.256f),(Screen.height*0.256f));
	bool istexTryMe = true;
	
	// Use this for initialization
	void Start () 
	{   
		// Only an explicit "False" survives here, so a first run with no saved value starts with
		// music on.
		if(PlayerPrefs.GetString("MusicOn")=="False")
		{
			PlayerPrefs.SetString( "MusicOn","False");
			PlayerPrefs.Save();
		}  
		else{
			PlayerPrefs.SetString( "MusicOn","True");
			PlayerPrefs.Save();	
		}
		
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			PlayerPrefs.SetString( "SoundOn","False");
			PlayerPrefs.Save();
		}  else{
			PlayerPrefs.SetString( "SoundOn","True");
			PlayerPrefs.Save();	
		}
		LoadMyResources();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Both checks are needed because GetString returns an empty string for a missing key,
		// which matches neither value and leaves the object as it is.
		if(PlayerPrefs.GetString("MusicOn")=="True")
			MenuAudio.gameObject.SetActive(true);
		if(PlayerPrefs.GetString("MusicOn")=="False")
			MenuAudio.gameObject.SetActive(false);
	}
	
	void OnGUI()
	{
		GUI.skin =mySkin;
		
		GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height), mainbg);
		GUI.DrawTexture(new Rect(SH*0.1f,SH*0.1f,SW*0.35f,SH*0.7f), bgs);
		GUI.DrawTexture(new Rect(SH*0.21f,SH*0.01f,SW*0.7f,SH*0.316f), title);		

		if(!isQuit) 
		{
			
			// Each toggle shows the texture for the current state, and a click writes and saves
			// the opposite value, so Update and the gameplay scripts pick it up on the next frame.
			if(PlayerPrefs.GetString("MusicOn")=="True"){

				if( GUI.Button(new Rect(SW-(SH*0.18f),SH*0.7f, SH*0.15f, SH*0.196f), musicOnText, mySkin.customStyles[0]) ) 
				{
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
				}
			}  else {
				if( GUI.Button(new Rect(SW-(SH*0.18f),SH*0.7f, SH*0.15f, SH*0.196f), musicOffText, mySkin.customStyles[0])){
					
					PlayerPrefs.SetString("MusicOn","True");
					PlayerPrefs.Save();
				}
			}
			
			if(PlayerPrefs.GetString("SoundOn")=="True"){
				
				if(GUI.Button(new Rect(SH*0.02f,SH*0.7f, SH*0.15f, SH*0.196f), texSoundOn, mySkin.customStyles[0]) )
				{
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
				}
			}  else {
				if( GUI.Button(new Rect(SH*0.02f,SH*0.7f, SH*0.15f, SH*0.196f), texSoundOff, mySkin.customStyles[0])){
					
					PlayerPrefs.SetString("SoundOn","True");
					PlayerPrefs.Save();
				}
			}
			
			// Both buttons have empty labels and take their look from custom styles 1 and 2 of
			// mySkin.
			if(GUI.Button(new Rect(SW*0.39f, SH*0.4f, SH*0.39f, SH*0.16f), "", mySkin.customStyles[1])) 
				Application.LoadLevel(1);

			if( GUI.Button(new Rect(SW*0.39f,SH*0.6f, SH*0.39f, SH*0.16f), "", mySkin.customStyles[2])) 
				Application.OpenURL ("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
		}		
		
	}
	
	/// <summary>
	/// OnGUI draws only the four music and sound textures loaded here.
	/// </summary>
	public void LoadMyResources() 
	{		
		mainMenuBtnBG 		= (Texture2D)Resources.Load("buttonsBg", typeof(Texture2D));
		
		helpBtn				= (Texture)Resources.Load("helpBtn", typeof(Texture));
		helpText			= (Texture)Resources.Load("HelpScreen", typeof(Texture));
		
		instructionBG		= (Texture)Resources.Load("instructionBG", typeof(Texture));

		texShare = (Texture)Resources.Load("texShare", typeof(Texture));
		
		texApp = (Texture)Resources.Load("texApp", typeof(Texture));

		texTitle = (Texture)Resources.Load("texTitle", typeof(Texture));
		
		texBG = (Texture)Resources.Load("texBG", typeof(Texture));
		
		musicOnText = (Texture)Resources.Load("musicOnText", typeof(Texture));
		musicOffText = (Texture)Resources.Load("musicOffText", typeof(Texture));
		texSoundOn = (Texture)Resources.Load("texSoundOn", typeof(Texture));
		texSoundOff = (Texture)Resources.Load("texSoundOff", typeof(Texture));
	}
}
