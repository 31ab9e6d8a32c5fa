// Stand-in for UnityEngine's UnityException (the Unity engine is not available here).
namespace UnityEngine
{
	public class UnityException : System.Exception
	{
		public UnityException(string message) : base(message)
		{
		}
	}
}
