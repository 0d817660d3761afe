// Stand-in for the Unity engine's Boo.Lang library, which PlayerProperties.cs imports and does not
// use. A namespace is seen from another assembly only through a type in it.
namespace Boo.Lang
{
	class Namespace
	{
	}
}
