/*
 * Drives the main menu (level 0) through engine frames and screen taps. The tests check that
 * startup normalizes the sound and music preferences and that the music object follows the
 * setting. They also check that the toggle buttons flip the setting and write it to
 * PlayerPrefs.txt, that Play loads level 1 with its HUD, and that More Games logs a URL.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Level
{
	public MenuTests () : base( 0 )
	{
	}

	[Fact]
	public void StartRewritesSettingsAndMusicFollowsThem ()
	{
		// These values are stored before the first frame, so the menu reads them then. The test
		// expects False to stay False and any other value to become True.
		PlayerPrefs.SetString( "MusicOn","False" );
		PlayerPrefs.SetString( "SoundOn","yes" );
		Engine.Frame();
		Assert.Equal( "False",PlayerPrefs.GetString( "MusicOn" ) );
		Assert.Equal( "True",PlayerPrefs.GetString( "SoundOn" ) );
		Assert.Null( Find( "MenuMusic" ) );
	}

	[Fact]
	public void MusicButtonFlipsAndSavesTheSetting ()
	{
		Engine.Frame();
		Assert.NotNull( Find( "MenuMusic" ) );
		Assert.NotEqual( default( Rect ),Drawn( "button musicOnText style0" ) );
		// This point hits the music toggle, and the prefs file already holds the new value when
		// the tap's frame ends.
		Tap( 1200,570 );
		Assert.Contains( "MusicOn=False",File.ReadAllText( "PlayerPrefs.txt" ) );
		// The music object disappears only on a later frame, after the toggle.
		Engine.Frame();
		Assert.Null( Find( "MenuMusic" ) );
		Assert.NotEqual( default( Rect ),Drawn( "button musicOffText style0" ) );
		Tap( 1200,570 );
		Engine.Frame();
		Assert.Equal( "True",PlayerPrefs.GetString( "MusicOn" ) );
		Assert.NotNull( Find( "MenuMusic" ) );
	}

	[Fact]
	public void SoundButtonFlipsAndSavesTheSetting ()
	{
		Engine.Frame();
		// This point hits the sound toggle, at the opposite side from the music one.
		Tap( 60,570 );
		Assert.Equal( "False",PlayerPrefs.GetString( "SoundOn" ) );
		Assert.Contains( "SoundOn=False",File.ReadAllText( "PlayerPrefs.txt" ) );
		Engine.Frame();
		Assert.NotEqual( default( Rect ),Drawn( "button texSoundOff style0" ) );
	}

	[Fact]
	public void PlayLoadsTheGameAndItsHudDraws ()
	{
		Engine.Frame();
		Assert.Equal( "texture mainbg",Engine.drawn[0].what );
		// A tap at the screen centre presses Play and switches to level 1 within the same frame.
		Tap( 640,340 );
		Assert.Equal( 1,Application.loadedLevel );
		// The game HUD draws only on the frame after the load.
		Engine.Frame();
		Assert.Equal( 155.52f,Drawn( "texture texFire" ).width,2 );
		Assert.Equal( 1194.32f,Drawn( "button texPause style0" ).x,2 );
		Assert.Equal( 32,Drawn( "texture targetPointer" ).width );
	}

	[Fact]
	public void MoreGamesOpensTheStore ()
	{
		Engine.Frame();
		Tap( 640,480 );
		Assert.True( Said( "url: https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID" ) );
	}
}
