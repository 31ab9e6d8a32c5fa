// Stand-in for DOTween's Tween, Tweener and the DOTween engine (DOTween is not available here): tweens advance on the loop's clock from a hidden MonoBehaviour's Update.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public abstract class Tween
	{
		internal object target;
		internal float duration;
		internal float elapsed;
		internal bool playing = true;
		internal bool started;
		internal bool killed;
		internal TweenCallback onComplete;

		internal abstract void Begin();
		internal abstract void Apply(float factor);
	}

	public sealed class Tweener : Tween
	{
		readonly Action begin;
		readonly Action<float> apply;

		internal Tweener(object target, float duration, Action begin, Action<float> apply)
		{
			this.target = target;
			this.duration = duration;
			this.begin = begin;
			this.apply = apply;
		}

		internal override void Begin() { begin(); }
		internal override void Apply(float factor) { apply(factor); }
	}

	/// <summary>
	/// Only OnComplete is offered here. DOTween's other settings, such as SetEase, SetDelay and
	/// SetLoops, are absent, so every tween runs once, with no delay and the out-quad ease.
	/// </summary>
	public static class TweenSettingsExtensions
	{
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween>();
		static DOTweenComponent driver;

		internal static Tweener Add(Tweener t)
		{
			if (driver == null)
			{
				GameObject go = new GameObject("[DOTween]");
				go.hideFlags = HideFlags.HideInHierarchy;
				UnityEngine.Object.DontDestroyOnLoad(go);
				driver = go.AddComponent<DOTweenComponent>();
			}
			tweens.Add(t);
			return t;
		}

		internal static int Pause(object target)
		{
			int n = 0;
			foreach (Tween t in tweens)
				if (ReferenceEquals(t.target, target) && t.playing) { t.playing = false; n++; }
			return n;
		}

		// Eases out (quadratic), DOTween's default ease.
		internal static void Update(float deltaTime)
		{
			foreach (Tween t in tweens.ToArray())
			{
				if (t.killed || !t.playing) continue;
				UnityEngine.Object obj = t.target as UnityEngine.Object;
				if (obj == null) { t.killed = true; continue; }
				if (!t.started) { t.started = true; t.Begin(); }
				t.elapsed += deltaTime;
				float f = t.duration <= 0f ? 1f : Mathf.Clamp01(t.elapsed / t.duration);
				t.Apply(1f - (1f - f) * (1f - f));
				if (f >= 1f)
				{
					t.killed = true;
					if (t.onComplete != null) t.onComplete();
				}
			}
			tweens.RemoveAll(t => t.killed);
		}
	}

	internal class DOTweenComponent : MonoBehaviour
	{
		void Update()
		{
			DOTween.Update(Time.deltaTime);
		}
	}
}
