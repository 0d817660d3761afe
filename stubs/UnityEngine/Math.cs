// Stand-in for the Unity engine: vectors, rotations, rectangles and rays. Rotation math hands on
// to System.Numerics.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3( 0, 1, 0 ); } }
		public static Vector3 forward { get { return new Vector3( 0, 0, 1 ); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3( a.x + b.x, a.y + b.y, a.z + b.z ); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3( a.x - b.x, a.y - b.y, a.z - b.z ); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3( a.x * d, a.y * d, a.z * d ); }
		public static implicit operator N.Vector3 (Vector3 v) { return new N.Vector3( v.x, v.y, v.z ); }
		public static implicit operator Vector3 (N.Vector3 v) { return new Vector3( v.X, v.Y, v.Z ); }

		public override string ToString ()
		{
			return string.Format( "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z );
		}
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion (N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion( N.Quaternion.Identity ); } }

		/// <summary>Turns +z to forward, with y as near to up as it can be.</summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			// A zero forward, or one parallel to up, gives NaN here through Normalize; Unity logs
			// an error and returns the identity rotation for a zero forward.
			N.Vector3 z = N.Vector3.Normalize( forward );
			N.Vector3 x = N.Vector3.Normalize( N.Vector3.Cross( up, z ) );
			N.Vector3 y = N.Vector3.Cross( z, x );
			return new Quaternion( N.Quaternion.CreateFromRotationMatrix( new N.Matrix4x4( x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1 ) ) );
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion( N.Quaternion.Slerp( a.q, b.q, System.Math.Clamp( t, 0f, 1f ) ) );
		}

		/// <summary>Degrees about z, then x, then y.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			const float rad = (float)System.Math.PI / 180;
			return new Quaternion( N.Quaternion.CreateFromYawPitchRoll( y * rad, x * rad, z * rad ) );
		}

		public static Quaternion Inverse (Quaternion a)
		{
			return new Quaternion( N.Quaternion.Inverse( a.q ) );
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion( a.q * b.q ); }
		public static Vector3 operator * (Quaternion a, Vector3 v) { return N.Vector3.Transform( v, a.q ); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return string.Format( "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height );
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = N.Vector3.Normalize( direction );
		}
	}
}
