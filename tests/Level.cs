/*
 * Base fixture for the tests. Each constructor resets engine levels, time scale and saved
 * preferences, then loads a level. Static helpers step frames, tap the screen and look up drawn
 * rects, log lines and scene objects.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>Starts each test on a level as the example builds it, with default settings.</summary>
public abstract class Level
{
	protected Level (int level)
	{
		Engine.levels = Levels.all;
		Time.timeScale = 1;
		// Each test starts with no saved settings, so the scene sees only what the test itself
		// stores.
		PlayerPrefs.DeleteAll();
		Engine.Load( level );
		// Load messages are cleared so Said matches only lines logged during the test.
		Engine.log.Clear();
	}

	protected static void Frames (int count)
	{
		for( int i = 0; i < count; i++ )
			Engine.Frame();
	}

	protected static void Tap (float x, float y)
	{
		Engine.Tap( x,y );
		Engine.Frame();
	}

	protected static Rect Drawn (string what)
	{
		// Tests read a default Rect as nothing drawn under that label.
		return Engine.drawn.Find( d => d.what == what ).rect;
	}

	protected static bool Said (string line)
	{
		return Engine.log.Contains( line );
	}

	protected static GameObject Find (string name)
	{
		return GameObject.Find( name );
	}
}
