/*
 * Drives one enemy turkey along a spline path. It stacks speed modifiers, tracks hit points and a
 * life bar, plays sprite animations and attaches particle effects. The expected call order is
 * init, then setTurkeyType (which sets selfDesc and fills the shared animation-name cache), then
 * setToPath, which reads selfDesc and starts movement. Each frame, Update tests the collider
 * against the frustum planes taken in init and raises the visible and reached-goal signals.
 * animateDisappear sets disappearStarted, which blocks later effect changes and the reached-goal
 * signal until the object is destroyed.
 */
using strange.extensions.signal.impl;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class gm_vTurkey : _vBase, I_gm_vTurkey {
	private SWS.splineMove mover;
	private bool lastVisible;
	/// <summary>
	/// Once set, poison and freeze changes are ignored and leaving the screen no longer counts as
	/// reaching the goal.
	/// </summary>
	private bool disappearStarted;
	private ETurkeyType turkeyType;

	[HideInInspector]
	public gm_vPathsManager pathsManager;
	[HideInInspector]
	public List<turkey_desc> turkeys;
	[HideInInspector]
	public turkey_desc selfDesc;
	[HideInInspector]
	public gm_vCarryableBuff buff;

	[HideInInspector]
	public Signal sReachedGoal = new Signal();
	[HideInInspector]
	public Signal sBecomesVisible = new Signal();

	[HideInInspector]
	private ParticleSystem reactivePS;

	public int hitPoints { get; set; }

	public tk2dSprite turkeyAlpha;
	public tk2dSpriteAnimator turkeyAnimator, turkeyAlphaAnimator;
	public ParticleSystem featherPrefab, propulsionPrefab;
	public GameObject propulsionAttachPoint;
	public ParticleSystem poisonPrefab;
	public GameObject poisonAttachPoint;
	public ParticleSystem freezePrefab;
	public GameObject freezeAttachPoint;
	public GameObject turkeyAura;
	public GameObject debuffAttachPoint;
	public GameObject scoresMultiplier;
	public tk2dUIProgressBar lifeBar;

	private Animator disappearAnimator;

	private BoxCollider2D bc;
	private Plane[] planes;
	/// <summary>
	/// Whether a quarter-size copy of the collider bounds was inside the frustum at the last
	/// Update; isOnScreen returns it.
	/// </summary>
	private bool lastIsOnScreen;

	private float baseSpeed;
	private float baseScale;

	//speedup
	private List<float> speedMultipliers = new List<float>();
	private List<float> speedAdditions = new List<float>();
	/// <summary>
	/// Static, so every turkey shares it; indexed as [animation][type] and built once, by the first
	/// setTurkeyType call.
	/// </summary>
	private static List<List<string>> turkeyAnimations = null;
	private static List<List<string>> turkeyAlphaAnimations = null;


	private int colanderHPs;
	private int bucketHPs;
	private int auraHPs;
	/// <summary>
	/// Hit points at setup, used as the life bar's denominator.
	/// </summary>
	private int originalHPs;

	/// <summary>
	/// An effect is added only when the attach point has no child, so repeated set calls don't
	/// stack copies; removal acts only when exactly one child exists. On removal the system is
	/// stopped, moved to the turkey's parent and destroyed a second later, so emitted particles
	/// stay visible after the attach point is hidden.
	/// </summary>
	private void setEffect(bool isSet, GameObject attachPoint, ParticleSystem prefab) {
		if(isSet) {
			if(attachPoint.transform.childCount == 0) {
				attachPoint.SetActive(true);
				ParticleSystem ps = Instantiate(prefab) as ParticleSystem;
				ps.transform.SetParent(attachPoint.transform, false);
				ps.gameObject.layer = attachPoint.layer;
				// Scales by the path's size scale, which is zero until setToPath runs.
				ps.startSize *= baseScale;
			}
		}
		else {
			if(attachPoint.transform.childCount == 1) {
				Transform tr = attachPoint.transform.GetChild(0);
				tr.GetComponent<ParticleSystem>().Stop();
				tr.SetParent(gameObject.transform.parent, true);
				Destroy(tr.gameObject, 1f);
				attachPoint.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Ignored once the death sequence has begun, so effects cleared by playDisappear can't return.
	/// </summary>
	public void setPoison(bool isSet) {
		if(!disappearStarted) setEffect(isSet, poisonAttachPoint, poisonPrefab);
	}

	public void setFreeze(bool isSet) {
		if(!disappearStarted) setEffect(isSet, freezeAttachPoint, freezePrefab);
	}

	public override void init() {
		base.init();
		pathsManager = ut_UnityEngine.getRootGameObject(gameObject).GetComponentInChildren<gm_vPathsManager>();
		mover = GetComponent<SWS.splineMove>();
		bc = GetComponent<BoxCollider2D>();
		// Computed once; Update keeps testing against these planes.
		planes = GeometryUtility.CalculateFrustumPlanes(ut_UnityEngine.getLayerCamera(gameObject));
		disappearAnimator = gameObject.GetComponentInChildren<Animator>();
	}

	void Update() {
		// Going from hidden to visible dispatches sBecomesVisible; going from visible to
		// off-screen while alive dispatches sReachedGoal.
		bool curIsOnScreen = GeometryUtility.TestPlanesAABB(planes, bc.bounds);
		if(!lastVisible && curIsOnScreen) {
			sBecomesVisible.Dispatch();
		}
		if(lastVisible && !curIsOnScreen && !disappearStarted) {
			sReachedGoal.Dispatch();
		}
		lastVisible = curIsOnScreen;

		// Temporarily quarters the collider to test whether the turkey's central area is on
		// screen, then restores it; the divide and multiply must stay paired.
		bc.size /= 4;
		lastIsOnScreen = GeometryUtility.TestPlanesAABB(planes, bc.bounds);
		bc.size *= 4;
	}

	/// <summary>
	/// Requires an attached buff.
	/// </summary>
	public void removeBuff() {
		Destroy(buff.gameObject);
		buff = null;
	}

	public void setPause(bool pause) {
		if(pause) {
			mover.Pause();
		} else {
			mover.Resume();
		}
	}

	/// <summary>
	/// Modifiers are kept in lists so several can stack. A remove drops only the first equal value,
	/// so each add needs a matching remove with the same value.
	/// </summary>
	public void addSpeedMultiplier(float multiplier) {
		speedMultipliers.Add(multiplier);
		recalculateSpeed();
	}

	public void removeSpeedMultiplier(float multiplier) {
		speedMultipliers.Remove(multiplier);
		recalculateSpeed();
	}

	public void addSpeedAddition(float addition) {
		speedAdditions.Add(addition);
		recalculateSpeed();
	}

	public void removeSpeedAddition(float addition) {
		speedAdditions.Remove(addition);
		recalculateSpeed();
	}

	/// <summary>
	/// Additions apply before any multiplier: baseSpeed 300, additions [50] and multipliers [0.5]
	/// give (300 + 50) * 0.5 = 175.
	/// </summary>
	public void recalculateSpeed() {
		float newSpeed = baseSpeed;
		foreach(float add in speedAdditions) newSpeed += add;
		foreach(float multiplier in speedMultipliers) newSpeed *= multiplier;
		mover.ChangeSpeed(newSpeed);
	}

	/// <summary>
	/// Needs selfDesc from setTurkeyType. A speed of 200 on a path with speedScale 1.5 gives a base
	/// speed of 300, and the sprite's z becomes -200/1000 = -0.2, so faster turkeys sit at a
	/// smaller z.
	/// </summary>
	public void setToPath(int pathNumber, int speed) {
		mover.pathContainer = pathsManager.availablePaths[pathNumber];
		gm_vPath p = pathsManager.availablePaths[pathNumber].GetComponent<gm_vPath>();
		baseSpeed = speed * p.speedScale;
		baseScale = p.sizeScale;
		mover.ChangeSpeed(baseSpeed);
		transform.localScale = new Vector3(p.sizeScale, p.sizeScale, 1);
		turkeyAnimator.transform.localPosition = new Vector3(0, 0, -speed / 1000f);
		mover.StartMove();

		if(selfDesc.reactivePropulsion) {
			propulsionAttachPoint.SetActive(true);
			reactivePS = Instantiate(propulsionPrefab) as ParticleSystem;
			reactivePS.transform.SetParent(propulsionAttachPoint.transform, false);
			reactivePS.gameObject.layer = propulsionAttachPoint.layer;

			// Size follows the path scale while emission grows inversely: sizeScale 0.5 multiplies
			// startSize by 0.25 and emissionRate by 3.
			reactivePS.startSize *= p.sizeScale * 0.5f;
			float zscale = (1f / p.sizeScale) * 1.5f;
			reactivePS.emissionRate *= zscale;
		}
	}

	/// <summary>
	/// Loops every animation and type from the undefined value up to, not including, the total
	/// marker. The (int) lookups only line up if those enum values run consecutively from zero.
	/// </summary>
	private void fillAnimations() {
		turkeyAnimations = new List<List<string>>();
		turkeyAlphaAnimations = new List<List<string>> ();
		for(ETurkeyAnimation ta = ETurkeyAnimation.undefined; ta != ETurkeyAnimation.total; ++ta) {
			List<string> curTAList = new List<string>();
			List<string> curTAAlphaList = new List<string>();
			for(ETurkeyType tt = ETurkeyType._undefined; tt != ETurkeyType._total; ++tt) {
				curTAList.Add(getTurkeyAnimation(tt, ta, false));
				curTAAlphaList.Add(getTurkeyAnimation(tt, ta, true));
			}
			turkeyAnimations.Add(curTAList);
			turkeyAlphaAnimations.Add(curTAAlphaList);
		}
	}
		
	private string getTurkeyAnimationCached(ETurkeyType tt, ETurkeyAnimation ta) {
		return turkeyAnimations[(int)ta][(int)tt];
	}

	private string getTurkeyAlphaAnimationCached(ETurkeyType tt, ETurkeyAnimation ta) {
		return turkeyAlphaAnimations[(int)ta][(int)tt];
	}

	/// <summary>
	/// The name is the animation name plus "_" or "alpha_", plus an equipment suffix except for
	/// dead: "04" for both, "02" for colander, "03" for bucket, "01" for none. For example, fly
	/// with only a bucket gives "fly_03" or "flyalpha_03", and dead gives "dead_".
	/// </summary>
	private string getTurkeyAnimation(ETurkeyType tt, ETurkeyAnimation ta, bool alpha) {
		turkey_desc turkey = turkeys.Find(x => x.type == tt);
		string turkeyAnimationName = ta.ToString() + (alpha ? "alpha_" : "_");
		if(ta != ETurkeyAnimation.dead) {
			if(turkey.colander && turkey.bucket) {
				turkeyAnimationName += "04";
			} else if(turkey.colander) {
				turkeyAnimationName += "02";
			} else if(turkey.bucket) {
				turkeyAnimationName += "03";
			} else {
				turkeyAnimationName += "01";
			}
		}
		return turkeyAnimationName;
	}

	public void setTurkeyType(ETurkeyType tt, int colanderHPs_, int bucketHPs_, int auraHPs_, gm_vCarryableBuff buff_, bool isSurvival) {
		selfDesc = turkeys.Find(x => x.type == tt);
		// The static cache is filled from the turkeys list of whichever instance arrives here
		// first.
		if(turkeyAnimations == null) {
			fillAnimations();
		}
		colanderHPs = colanderHPs_;
		bucketHPs = bucketHPs_;
		auraHPs = auraHPs_;
		turkeyType = tt;
		// Each armour bonus counts only if the type has that piece: baseHp 10 with colander (5)
		// and aura (3) but no bucket gives 18.
		hitPoints = selfDesc.baseHp + (selfDesc.colander ? colanderHPs : 0) + (selfDesc.bucket ? bucketHPs: 0) + (selfDesc.aura ? auraHPs : 0);


		if(selfDesc.aura) {
			turkeyAura.SetActive(true);
		}
		turkeyAlpha.color = selfDesc.color;


		turkeyAnimator.Play(getTurkeyAnimationCached(tt, ETurkeyAnimation.fly));
		turkeyAlphaAnimator.Play(getTurkeyAlphaAnimationCached(tt, ETurkeyAnimation.fly));
		buff =  buff_;
		if(buff != null) {
			debuffAttachPoint.SetActive(true);
			buff.transform.SetParent(debuffAttachPoint.transform, true);
		}
		lifeBar.Value = 1;
		originalHPs = hitPoints;
	}

	/// <summary>
	/// For example, 9 of 18 gives 0.5; if originalHPs is zero, the float division yields NaN or
	/// infinity.
	/// </summary>
	public void updateLifeBar() {
		lifeBar.Value = (float)hitPoints / (float)originalHPs;
	}

	/// <summary>
	/// Stopping coroutines cancels a running hit animation so it can't switch back to flying.
	/// </summary>
	public void animateDisappear() {
		if(!disappearStarted) {
			StopAllCoroutines();
			StartCoroutine(playDisappear());
		}
	}

	private IEnumerator playDisappear() {
		// These run before disappearStarted is set, because both setters do nothing afterwards.
		setPoison(false);
		setFreeze(false);
		playFeathersFX();
		disappearStarted = true;
		bc.enabled = false;
		lifeBar.gameObject.SetActive(false);
		scoresMultiplier.SetActive(false);
		if(reactivePS != null) {
			reactivePS.Stop();
			reactivePS.transform.SetParent(gameObject.transform.parent, true);
			Destroy(reactivePS.gameObject, 1f);
		}
		disappearAnimator.enabled = true;
		disappearAnimator.speed = UnityEngine.Random.Range(0.65f, 1.5f);
		mover.Pause();
		turkeyAnimator.Play(getTurkeyAnimationCached(turkeyType, ETurkeyAnimation.dead));
		turkeyAlphaAnimator.Play(getTurkeyAlphaAnimationCached(turkeyType, ETurkeyAnimation.dead));
		// Destroyed half a second later, however long the disappear animation lasts.
		Destroy(gameObject, 0.5f);
		yield break;
	}

	public void animateHit(bool playFeathers) {
		StopAllCoroutines();

		StartCoroutine(playHit(playFeathers));
	}

	private void playFeathersFX() {
		ParticleSystem ps = Instantiate(featherPrefab) as ParticleSystem;
		ps.startColor = selfDesc.color;
		ps.transform.position = poisonAttachPoint.transform.position;
		ps.gameObject.layer = poisonAttachPoint.gameObject.layer;
		ps.transform.SetParent(gameObject.transform.parent, true);
	}

	/// <summary>
	/// Polls only the main animator until the damage clip ends, then returns both animators to
	/// flying.
	/// </summary>
	private IEnumerator playHit(bool playFeathers) {
		if(playFeathers) {
			playFeathersFX();
		}
		turkeyAnimator.StopAndResetFrame();
		turkeyAnimator.Play(getTurkeyAnimationCached(turkeyType, ETurkeyAnimation.dmg));
		turkeyAlphaAnimator.StopAndResetFrame();
		turkeyAlphaAnimator.Play(getTurkeyAlphaAnimationCached(turkeyType, ETurkeyAnimation.dmg));
		while(turkeyAnimator.Playing) yield return null;
		turkeyAnimator.Play(getTurkeyAnimationCached(turkeyType, ETurkeyAnimation.fly));
		turkeyAlphaAnimator.Play(getTurkeyAlphaAnimationCached(turkeyType, ETurkeyAnimation.fly));
	}

	public bool isOnScreen() {
		return lastIsOnScreen;
	}
}
