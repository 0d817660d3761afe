// Stand-in for the Unity engine: time, screen, input, settings, levels, and Engine, which does the
// engine player's part: it runs the frames, passes on taps and touches, and keeps what they show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float deltaTime;
		public static float timeScale = 1;

		public static float time { get { return (float)now; } }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		internal static List<Touch> touches = new List<Touch>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index)
		{
			return touches[index];
		}
	}

	/// <summary>A key=value file in the working folder, written by Save.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if( prefs == null )
				{
					prefs = new Dictionary<string, string>();
					foreach( string line in File.Exists( file ) ? File.ReadAllLines( file ) : new string[0] )
						prefs[line.Substring( 0, line.IndexOf( '=' ) )] = line.Substring( line.IndexOf( '=' ) + 1 );
				}
				return prefs;
			}
		}

		public static string GetString (string key)
		{
			string value;
			return Prefs.TryGetValue( key, out value ) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			Prefs[key] = value;
		}

		public static void DeleteAll ()
		{
			Prefs.Clear();
		}

		public static void Save ()
		{
			List<string> lines = new List<string>();
			foreach( KeyValuePair<string, string> pair in Prefs )
				lines.Add( pair.Key + "=" + pair.Value );
			File.WriteAllLines( file, lines );
			Engine.Say( "saved: " + string.Join( ", ",lines ) );
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>Loads the level once the current frame is over.</summary>
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url)
		{
			Engine.Say( "url: " + url );
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Engine
	{
		/// <summary>Every object in the scene, children too; prefabs are not.</summary>
		public static List<GameObject> objects = new List<GameObject>();
		/// <summary>The code that builds each level, by its index.</summary>
		public static Action[] levels;
		/// <summary>Each sound, URL, print and level load, in order.</summary>
		public static List<string> log = new List<string>();
		/// <summary>Each texture and button that the last frame drew.</summary>
		public static List<(string what, Rect rect)> drawn = new List<(string, Rect)>();
		internal static Vector2? tap;
		internal static int pendingLevel = -1;
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
		}

		public static void Say (string line)
		{
			log.Add( line );
			Console.WriteLine( line );
		}

		/// <summary>A click at a GUI point, y from the top, seen by GUI.Button in the next frame.</summary>
		public static void Tap (float x, float y)
		{
			tap = new Vector2( x, y );
		}

		/// <summary>A touch at a screen point, y from the bottom, held for the next frame.</summary>
		public static void Touch (float x, float y)
		{
			Input.touches.Add( new Touch { position = new Vector2( x, y ) } );
		}

		/// <summary>Takes an object and its children out of the scene, to be instantiated.</summary>
		public static GameObject Prefab (GameObject root)
		{
			Remove( root, false );
			return root;
		}

		/// <summary>Replaces every scene object with the level's.</summary>
		public static void Load (int level)
		{
			foreach( GameObject g in objects.ToArray() )
				if( g.transform.parent == null )
					Kill( g );
			routines.Clear();
			destroys.Clear();
			started.Clear();
			Application.loadedLevel = level;
			levels[level]();
			Say( "level loaded: " + level );
		}

		/// <summary>One frame of 1/60 s, scaled by Time.timeScale.</summary>
		public static void Frame ()
		{
			Time.deltaTime = Time.timeScale / 60;
			Time.now += Time.deltaTime;
			drawn.Clear();
			foreach( GameObject g in objects )
			{
				Rigidbody body = g.rigidbody;
				if( body != null && g.activeInHierarchy )
					g.transform.position += body.velocity * Time.deltaTime;
			}
			Broadcast( "Start" );
			Broadcast( "Update" );
			foreach( Routine r in routines.ToArray() )
			{
				if( !r.owner.gameObject.activeInHierarchy || r.owner.gameObject.destroyed )
					routines.Remove( r );
				else if( r.wake <= Time.now )
					Resume( r );
			}
			Broadcast( "OnGUI" );
			foreach( KeyValuePair<Object, double> d in destroys.ToArray() )
				if( d.Value <= Time.now )
				{
					destroys.Remove( d );
					Kill( d.Key as GameObject );
				}
			tap = null;
			Input.touches.Clear();
			if( pendingLevel >= 0 )
			{
				int level = pendingLevel;
				pendingLevel = -1;
				Load( level );
			}
		}

		internal static void Resume (Routine r)
		{
			routines.Remove( r );
			if( !r.body.MoveNext() )
				return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = Time.now + ( wait == null ? 0 : wait.seconds );
			routines.Add( r );
		}

		/// <summary>Sends a message to the active, enabled behaviours; each starts before its first one.</summary>
		static void Broadcast (string message)
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach( GameObject g in objects )
				foreach( Component c in g.components )
					if( c is MonoBehaviour )
						behaviours.Add( (MonoBehaviour)c );
			foreach( MonoBehaviour b in behaviours )
				if( b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.destroyed )
				{
					if( started.Add( b ) )
						Send( b, "Start" );
					if( message != "Start" )
						Send( b, message );
				}
		}

		/// <summary>Calls the method of that name, public or private; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send (MonoBehaviour b, string message)
		{
			MethodInfo method = b == null ? null : b.GetType().GetMethod( message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null );
			if( method == null )
				return;
			IEnumerator routine = method.Invoke( b, BindingFlags.DoNotWrapExceptions, null, null, null ) as IEnumerator;
			if( routine != null )
				b.StartCoroutine( routine );
		}

		static void Kill (GameObject g)
		{
			if( g == null || g.destroyed )
				return;
			if( g.activeInHierarchy )
				g.Notify( "OnDisable" );
			Remove( g, true );
		}

		static void Remove (GameObject g, bool destroy)
		{
			objects.Remove( g );
			g.destroyed = destroy;
			foreach( Transform child in g.transform.children )
				Remove( child.gameObject, destroy );
		}

		internal static string Folder (string name)
		{
			for( DirectoryInfo d = new DirectoryInfo( AppContext.BaseDirectory ); d != null; d = d.Parent )
				if( Directory.Exists( Path.Combine( d.FullName, name ) ) )
					return Path.Combine( d.FullName, name );
			return name;
		}
	}
}
