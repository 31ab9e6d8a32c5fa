// Stand-in for DOTween's shortcut extensions (DOTween is not available here): only the DO* shortcuts the game calls.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		static Vector3 Lerp(Vector3 a, Vector3 b, float f, bool snapping)
		{
			Vector3 v = a + (b - a) * f;
			return snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 start = Vector3.zero;
			return DOTween.Add(new Tweener(target, duration, () => start = target.position, f => target.position = Lerp(start, endValue, f, snapping)));
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 start = Vector3.zero;
			return DOTween.Add(new Tweener(target, duration, () => start = target.localPosition, f => target.localPosition = Lerp(start, endValue, f, snapping)));
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			float start = 0f;
			return DOTween.Add(new Tweener(target, duration, () => start = target.localPosition.x, f =>
			{
				Vector3 p = target.localPosition;
				p.x = start + (endValue - start) * f;
				if (snapping) p.x = Mathf.Round(p.x);
				target.localPosition = p;
			}));
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			float start = 0f;
			return DOTween.Add(new Tweener(target, duration, () => start = target.localPosition.y, f =>
			{
				Vector3 p = target.localPosition;
				p.y = start + (endValue - start) * f;
				if (snapping) p.y = Mathf.Round(p.y);
				target.localPosition = p;
			}));
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			Vector3 start = Vector3.one;
			Vector3 end = new Vector3(endValue, endValue, endValue);
			return DOTween.Add(new Tweener(target, duration, () => start = target.localScale, f => target.localScale = Lerp(start, end, f, false)));
		}

		public static Tweener DOScaleY(this Transform target, float endValue, float duration)
		{
			float start = 1f;
			return DOTween.Add(new Tweener(target, duration, () => start = target.localScale.y, f =>
			{
				Vector3 s = target.localScale;
				s.y = start + (endValue - start) * f;
				target.localScale = s;
			}));
		}

		public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
		{
			Quaternion start = Quaternion.identity;
			return DOTween.Add(new Tweener(target, duration, () => start = target.rotation, f => target.rotation = Quaternion.Slerp(start, endValue, f)));
		}

		public static int DOPause(this Transform target)
		{
			return DOTween.Pause(target);
		}

		public static Tweener DOFade(this Image target, float endValue, float duration)
		{
			float start = 1f;
			return DOTween.Add(new Tweener(target, duration, () => start = target.color.a, f =>
			{
				Color c = target.color;
				c.a = start + (endValue - start) * f;
				target.color = c;
			}));
		}

		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
		{
			float start = 1f;
			return DOTween.Add(new Tweener(target, duration, () => start = target.color.a, f =>
			{
				Color c = target.color;
				c.a = start + (endValue - start) * f;
				target.color = c;
			}));
		}
	}
}

namespace DG.Tweening.Plugins.Options
{
	// Placeholder so that `using DG.Tweening.Plugins.Options;` binds; no type of it is used.
	internal class Placeholder { }
}
