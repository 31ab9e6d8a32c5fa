// Stand-in for UnityEngine's Physics2D queries (the Unity engine is not available here; there is no physics world, so nothing is hit).
namespace UnityEngine
{
	public static class Physics2D
	{
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
		{
			return new Collider2D[0];
		}

		public static Collider2D[] OverlapAreaAll(Vector2 pointA, Vector2 pointB)
		{
			return new Collider2D[0];
		}
	}
}
