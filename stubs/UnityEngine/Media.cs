// Stand-in for the Unity engine: textures, sounds, animation and the immediate-mode GUI. Nothing is
// rendered or heard: draws are recorded for the frame, and sounds print a line.
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play ()
		{
			Engine.Say( "sound: " + clip.name );
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Engine.Say( "sound: " + clip.name );
		}
	}

	/// <summary>Nothing here plays animations, so none is ever playing.</summary>
	public class Animation : Behaviour
	{
		public bool isPlaying;
	}

	public class GUIText : Behaviour
	{
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture (Rect position, Texture image)
		{
			Engine.drawn.Add( ( "texture " + ( image ? image.name : "-" ), position ) );
		}

		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			return Button( position, image ? image.name : "-", style );
		}

		/// <summary>True when this frame's tap lies inside; the button takes the tap.</summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add( ( "button " + ( text == "" ? "" : text + " " ) + style.name, position ) );
			if( Engine.tap == null || !position.Contains( Engine.tap.Value ) )
				return false;
			Engine.tap = null;
			return true;
		}
	}

	public static class Resources
	{
		/// <summary>Reads Resources/NAME.png, its size from the PNG header; null for a missing file.</summary>
		public static Object Load (string path, System.Type systemTypeInstance)
		{
			string file = Path.Combine( Engine.Folder( "Resources" ), path + ".png" );
			if( !File.Exists( file ) )
				return null;
			byte[] header = new byte[24];
			using( FileStream stream = File.OpenRead( file ) )
				stream.ReadExactly( header );
			return new Texture2D { name = path, width = header[18] << 8 | header[19], height = header[22] << 8 | header[23] };
		}
	}
}
