/*
 * Sets Engine.levels, loads level 0 and runs one frame, then reads standard input until it ends,
 * acting on the first word of each line: tap and touch queue input for the next frame, frames
 * advances time, aim turns the camera, and screen and objects print what the last frame drew and
 * the active objects.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the part of the engine's player: loads level 0, runs frames, and takes typed commands from
/// standard input, one a line.
/// </summary>
public static class Program
{
	const string help = "commands: tap X Y | touch X Y | frames N | aim NAME | screen | objects";

	public static void Main ()
	{
		Engine.levels = Levels.all;
		Engine.Load( 0 );
		Engine.Frame();
		Console.WriteLine( help );
		string line;
		while( ( line = Console.ReadLine() ) != null )
		{
			// Splitting into at most three parts keeps any extra words in the last one.
			string[] word = line.Trim().Split( ' ',3 );
			try
			{
				switch( word[0] )
				{
				case "tap":
					Engine.Tap( Number( word[1] ),Number( word[2] ) );
					break;
				case "touch":
					Engine.Touch( Number( word[1] ),Number( word[2] ) );
					break;
				case "frames":
					for( int i = (int)Number( word[1] ); i > 0; i-- )
						Engine.Frame();
					Console.WriteLine( "time " + Time.time.ToString( "0.00",CultureInfo.InvariantCulture ) );
					break;
				case "aim":
					// Substring( 3 ) drops the word aim, so object names with spaces such as Main
					// Camera stay whole.
					Console.WriteLine( Aim( line.Trim().Substring( 3 ).Trim() ) ? "aimed" : "no active object of that name" );
					break;
				case "screen":
					foreach( (string what, Rect rect) draw in Engine.drawn )
						Console.WriteLine( draw.what + " " + draw.rect );
					break;
				case "objects":
					foreach( GameObject g in Engine.objects )
						if( g.activeInHierarchy )
							Console.WriteLine( g.name + " " + g.transform.position );
					break;
				default:
					Console.WriteLine( help );
					break;
				}
			}
			catch( Exception e )
			{
				// A missing argument or a bad number prints the help; any other exception is shown
				// whole and the loop goes on.
				Console.WriteLine( e is FormatException || e is IndexOutOfRangeException ? help : "error: " + e );
			}
		}
	}

	/// <summary>Turns the Main Camera to face the named object: the player turning.</summary>
	public static bool Aim (string name)
	{
		GameObject target = GameObject.Find( name );
		Transform view = GameObject.Find( "Main Camera" ).transform;
		if( target == null )
			return false;
		view.rotation = Quaternion.LookRotation( target.transform.position - view.position,Vector3.up );
		return true;
	}

	static float Number (string text)
	{
		return float.Parse( text,CultureInfo.InvariantCulture );
	}
}
