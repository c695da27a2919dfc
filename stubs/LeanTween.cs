// Stand-in for the LeanTween tween library, which no package registry serves: a small working
// replacement with only the calls that the game makes. Its tweens really move, scale and fade their
// objects, evenly over the engine's frames, driven by a hidden object of its own that survives scene
// loads. A tween starts from its object's value once its delay has passed, fires onStart then, and
// onComplete at its end; a tween whose object is gone is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTDescr
{
	internal GameObject target;
	internal float time, delay, passed;
	// Reads the start value and gives what sets the value at a ratio of the way.
	internal Func<Action<float>> begin;
	internal Action<float> step;
	internal Action onStart, onComplete;

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setOnStart(Action onStart)
	{
		this.onStart = onStart;
		return this;
	}
}

public class LeanTween : MonoBehaviour
{
	static LeanTween driver;
	List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr value(float from, float to, float time)
	{
		return add(null, time, () => ratio => { });
	}

	public static LTDescr move(GameObject gameObject, Vector3 to, float time)
	{
		return add(gameObject, time, () => {
			Vector3 from = gameObject.transform.position;
			return ratio => gameObject.transform.position = lerp(from, to, ratio);
		});
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		return add(gameObject, time, () => {
			Vector3 from = gameObject.transform.localScale;
			return ratio => gameObject.transform.localScale = lerp(from, to, ratio);
		});
	}

	public static LTDescr alpha(GameObject gameObject, float to, float time)
	{
		return tint(gameObject, from => new Color(from.r, from.g, from.b, to), time);
	}

	public static LTDescr color(GameObject gameObject, Color to, float time)
	{
		return tint(gameObject, from => to, time);
	}

	// Drops the object's tweens without completing them.
	public static void cancel(GameObject gameObject)
	{
		if(driver != null)
		{
			driver.tweens.RemoveAll(tween => tween.target == gameObject);
		}
	}

	static LTDescr tint(GameObject gameObject, Func<Color, Color> target, float time)
	{
		Material material = gameObject.GetComponent<Renderer>().material;
		return add(gameObject, time, () => {
			Color from = material.color, to = target(from);
			return ratio => material.color = new Color(from.r + (to.r - from.r) * ratio, from.g + (to.g - from.g) * ratio, from.b + (to.b - from.b) * ratio, from.a + (to.a - from.a) * ratio);
		});
	}

	static Vector3 lerp(Vector3 from, Vector3 to, float ratio)
	{
		return new Vector3(from.x + (to.x - from.x) * ratio, from.y + (to.y - from.y) * ratio, from.z + (to.z - from.z) * ratio);
	}

	static LTDescr add(GameObject target, float time, Func<Action<float>> begin)
	{
		if(driver == null || driver.gameObject.destroyed)
		{
			GameObject hidden = new GameObject("~LeanTween");
			DontDestroyOnLoad(hidden);
			driver = hidden.AddComponent<LeanTween>();
		}
		LTDescr tween = new LTDescr { target = target, time = time, begin = begin };
		driver.tweens.Add(tween);
		return tween;
	}

	void Update()
	{
		foreach(LTDescr tween in tweens.ToArray())
		{
			// A tween cancelled by another's callback, or whose object went with its scene, is dropped.
			if(!tweens.Contains(tween) || (tween.target != null && tween.target.destroyed))
			{
				tweens.Remove(tween);
				continue;
			}
			tween.passed += Time.deltaTime;
			if(tween.passed < tween.delay)
			{
				continue;
			}
			if(tween.step == null)
			{
				tween.step = tween.begin();
				if(tween.onStart != null)
				{
					tween.onStart();
				}
			}
			float ratio = Math.Min(1, (tween.passed - tween.delay) / tween.time);
			tween.step(ratio);
			if(ratio >= 1)
			{
				tweens.Remove(tween);
				if(tween.onComplete != null)
				{
					tween.onComplete();
				}
			}
		}
	}
}
