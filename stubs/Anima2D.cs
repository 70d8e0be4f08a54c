// Stand-in for Anima2D's SpriteMesh: just the type that dressup4's field needs.
namespace Anima2D
{
	public class SpriteMesh : UnityEngine.Object {}
}
