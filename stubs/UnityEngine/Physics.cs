// Stand-in for the Unity engine: cameras, colliders, rays and rigidbodies, in small code.
using N = System.Numerics;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach( GameObject g in Engine.objects )
					if( g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null )
						return g.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>A ray from the camera through a point of its view, (0,0) bottom left, (1,1) top right.</summary>
		public Ray ViewportPointToRay (Vector3 point)
		{
			float h = (float)System.Math.Tan( fieldOfView * System.Math.PI / 360 );
			Vector3 local = new Vector3( ( point.x * 2 - 1 ) * h * Screen.width / Screen.height, ( point.y * 2 - 1 ) * h, 1 );
			return new Ray( transform.position, transform.rotation * local );
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>An axis-aligned box around the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3( 1, 1, 1 );
	}

	public class CharacterController : Component
	{
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active box collider that the ray enters.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			N.Vector3 origin = ray.origin, direction = ray.direction;
			foreach( GameObject g in Engine.objects )
			{
				BoxCollider box = g.GetComponent<BoxCollider>();
				if( box == null || !g.activeInHierarchy )
					continue;
				N.Vector3 center = g.transform.position, half = box.size * 0.5f;
				N.Vector3 t1 = ( center - half - origin ) / direction, t2 = ( center + half - origin ) / direction;
				N.Vector3 near = N.Vector3.Min( t1, t2 ), far = N.Vector3.Max( t1, t2 );
				float enter = System.Math.Max( near.X, System.Math.Max( near.Y, near.Z ) );
				float exit = System.Math.Min( far.X, System.Math.Min( far.Y, far.Z ) );
				if( enter >= 0 && enter <= exit && enter < nearest )
				{
					nearest = enter;
					hit.collider = box;
					hit.point = origin + direction * enter;
				}
			}
			return hit.collider != null;
		}
	}

	/// <summary>Mass 1; a force acts for one physics step of 0.02 s. The frames move it by its velocity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			velocity = velocity + force * 0.02f;
		}
	}
}
