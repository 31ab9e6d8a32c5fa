// Stand-in for UnityEngine.CanvasGroup: holds the group's alpha (the Unity engine is not available here; nothing is drawn).
namespace UnityEngine
{
	public sealed class CanvasGroup : Behaviour
	{
		float _alpha = 1f;

		public float alpha
		{
			get { return _alpha; }
			set { _alpha = Mathf.Clamp01(value); }
		}
	}
}
