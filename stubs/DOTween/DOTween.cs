// Stand-in for DOTween (a small working replacement written from the game's calls): tweens of floats,
// alphas, positions and scales, interpolated over the engine stand-in's frames.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public delegate T DOGetter<T>();
	public delegate void DOSetter<T>(T value);
	public delegate void TweenCallback();

	/// <summary>
	/// Only these five eases exist here, and OutQuad is the default; real DOTween offers many more
	/// eases.
	/// </summary>
	public enum Ease { OutQuad, InSine, OutSine, InOutSine, InCubic }

	public class Tween
	{
		internal float duration, elapsed;
		internal bool paused, done;
		internal Ease ease = Ease.OutQuad;
		internal Action<float> apply;
		internal TweenCallback onComplete;

		internal float eased(float t)
		{
			switch (ease)
			{
				case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
				case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
				case Ease.InOutSine: return -((float)Math.Cos(Math.PI * t) - 1f) / 2f;
				case Ease.InCubic: return t * t * t;
				default: return 1f - (1f - t) * (1f - t);
			}
		}

		internal void finish()
		{
			if (done) return;
			done = true;
			DOTween.active.Remove(this);
			apply(1f);
			if (onComplete != null) onComplete();
		}
	}

	public class Tweener : Tween { }

	public static class DOTween
	{
		internal static List<Tween> active = new List<Tween>();

		static DOTween() { UnityEngine.Host.stepTweens = step; }


		internal static Tweener add(float duration, Action<float> apply)
		{
			Tweener t = new Tweener();
			t.duration = duration;
			t.apply = apply;
			active.Add(t);
			return t;
		}

		static void step(float dt)
		{
			foreach (Tween t in active.ToArray())
			{
				if (t.done || t.paused) continue;
				t.elapsed += dt;
				if (t.duration <= 0f || t.elapsed >= t.duration) t.finish();
				else t.apply(t.eased(t.elapsed / t.duration));
			}
		}

		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			// The start value is read here, when the tween is created; real DOTween reads it when
			// the tween starts playing, so a change made in between is kept there but lost here.
			float start = getter();
			return add(duration, k => setter(start + (endValue - start) * k));
		}

		public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
		{
			Color start = getter();
			return add(duration, k => { Color c = getter(); c.a = start.a + (endValue - start.a) * k; setter(c); });
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
	}

	public static class TweenExtensions
	{
		/// <summary>Jumps to the end and runs the completion callback.</summary>
		public static void Complete(this Tween t) { t.finish(); }
		public static T Pause<T>(this T t) where T : Tween { t.paused = true; return t; }
		public static T Play<T>(this T t) where T : Tween { t.paused = false; return t; }
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOFade(this Image target, float endValue, float duration)
		{
			return DOTween.ToAlpha(() => target.color, c => target.color = c, endValue, duration);
		}

		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return DOTween.To(() => target.alpha, a => target.alpha = a, endValue, duration);
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 start = target.position;
			return DOTween.add(duration, k => target.position = Vector3.Lerp(start, endValue, k));
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			Vector3 start = target.localScale;
			return DOTween.add(duration, k => target.localScale = Vector3.Lerp(start, new Vector3(endValue, endValue, endValue), k));
		}
	}
}
