// Stand-in for the Unity engine: objects, components and the scene hierarchy, only the members
// that the game scripts, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Only this conversion checks destroyed; == is not overloaded, so a destroyed object still
		/// compares unequal to null, unlike Unity.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Copies the whole hierarchy into the scene, names the copy "X(Clone)", and points fields that
		/// pointed inside the original into the copy.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject may be passed here, while Unity also takes a component; the copy
			// gets no Awake or OnEnable call, unlike Unity.
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = source.Copy( map, null );
			copy.name += "(Clone)";
			Quaternion turn = rotation * Quaternion.Inverse( source.transform.rotation );
			foreach( KeyValuePair<Object, Object> pair in map )
			{
				GameObject from = pair.Key as GameObject;
				if( from != null )
				{
					Transform to = ((GameObject)pair.Value).transform;
					to.position = position + turn * ( from.transform.position - source.transform.position );
					to.rotation = turn * from.transform.rotation;
				}
				Component component = pair.Value as Component;
				if( component != null )
					component.Remap( map );
			}
			return copy;
		}

		/// <summary>Destroys a game object once t seconds of scaled time have passed.</summary>
		public static void Destroy (Object obj, float t)
		{
			// Engine only kills game objects, so a component passed here is never removed, unlike
			// Unity.
			Engine.destroys.Add( new KeyValuePair<Object, double>( obj, Time.now + t ) );
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.objects.Add( this );
		}

		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy ); }
		}

		public void SetActive (bool value)
		{
			if( activeSelf == value )
				return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if( was != activeInHierarchy )
				Notify( value ? "OnEnable" : "OnDisable" );
		}

		internal void Notify (string message)
		{
			foreach( Component c in components.ToArray() )
				Engine.Send( c as MonoBehaviour, message );
			foreach( Transform child in transform.children )
				if( child.gameObject.activeSelf )
					child.gameObject.Notify( message );
		}

		/// <summary>
		/// No Awake or OnEnable runs here; Unity calls them as the component is added.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add( component );
			return component;
		}

		public Component GetComponent (System.Type type)
		{
			foreach( Component c in components )
				if( type.IsInstanceOfType( c ) )
					return c;
			return null;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent( typeof( T ) );
		}

		/// <summary>The first active scene object with that name.</summary>
		public static GameObject Find (string name)
		{
			foreach( GameObject g in Engine.objects )
				if( g.name == name && g.activeInHierarchy )
					return g;
			return null;
		}

		internal GameObject Copy (Dictionary<Object, Object> map, Transform parent)
		{
			GameObject copy = new GameObject( name );
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach( Component c in components )
			{
				Component clone = c.Clone();
				clone.gameObject = copy;
				copy.components.Add( clone );
				map[c] = clone;
			}
			foreach( Transform child in transform.children )
				child.gameObject.Copy( map, copy.transform );
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		internal Component Clone ()
		{
			return (Component)MemberwiseClone();
		}

		internal void Remap (Dictionary<Object, Object> map)
		{
			for( System.Type t = GetType(); t != typeof( Object ); t = t.BaseType )
				foreach( FieldInfo f in t.GetFields( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly ) )
				{
					Object value = f.GetValue( this ) as Object;
					if( value != null && map.ContainsKey( value ) )
						f.SetValue( this, map[value] );
				}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine to its first yield at once; the frames run the rest.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume( new Engine.Routine { owner = this, body = routine } );
		}

		public static void print (object message)
		{
			Engine.Say( "print: " + message );
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain world position: unlike Unity, children do not move or turn with their parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if( parentTransform != null )
					parentTransform.children.Remove( this );
				parentTransform = value;
				if( value != null )
					value.children.Add( this );
			}
		}

		/// <summary>Finds a child by a path of names, active or not.</summary>
		public Transform Find (string path)
		{
			Transform found = this;
			foreach( string part in path.Split( '/' ) )
				found = found == null ? null : found.children.Find( c => c.gameObject.name == part );
			return found;
		}

		public void Rotate (float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler( x, y, z );
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
