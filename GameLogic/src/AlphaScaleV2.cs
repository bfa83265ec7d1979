/*
 * Plays a timed intro on the attached UI Image: Start pauses both particle systems and applies the
 * starting scale and alpha, then from animationDelay to animationDelay + animationTime seconds of
 * game time Update starts the sparks and both systems and drives scale, alpha and position each
 * frame. Start must run first, since it caches the image and start position that Update reads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Serialization;

public class AlphaScaleV2 : MonoBehaviour {
	private Image img;

	[FormerlySerializedAs("particleSystem")]
	public ParticleSystem ParticleSystem;

	[FormerlySerializedAs("cubesSystem")]
	public ParticleSystem CubesSystem;

	public float scaleEnd = 1f;

    /// <summary>
    /// Amplitude of the elastic swing computed by easeOutElastic.
    /// </summary>
    public float a;

    [RangeAttribute(0, 1f)]
	public float alphaEnd = 1f;

    public GameObject[] Sparks;

    List<Animation> SparksAnimation;

	public  float animationDelay;
	public float animationTime;

	public float scaleStart;

	[RangeAttribute(0f, 1f)]
	public float alphaStart;

	[Space(10)]
	public bool useCurves = false;

	public AnimationCurve alphaCurve;

	public AnimationCurve scaleCurve;

	public AnimationCurve positionCurve;

	private Vector3 startPosition;

	private void Start ()
	{
		// Paused here so the isPaused checks in Update start them when the window opens.
		ParticleSystem.Pause ();
		CubesSystem.Pause ();

		img = GetComponent<Image> ();
		if (img == null) {
			Debug.Log ("Null Image");
			return;
		}

		startPosition = transform.localPosition;

		// Multiplies the existing scale rather than replacing it.
		img.transform.localScale *= scaleStart;
		var color = img.color;
        color.a = alphaStart;
        img.color = color;
	}

	void Update ()
	{
        if (Time.time >= animationDelay && Time.time <= animationDelay + animationTime) {

            foreach (var i in Sparks) {
                i.GetComponent<Animation> ().Play ();
            }

            if (ParticleSystem.isPaused) {
                ParticleSystem.Play ();
            }
            if(CubesSystem.isPaused) {
                CubesSystem.Play();
            }

            // Fraction of the window elapsed; for example, delay 1, duration 4 and time 2 give
            // 0.25.
            float timePointPercentage = (Time.time - animationDelay) / animationTime;
            var color = img.color;
			if (!useCurves) {
				img.transform.localScale = Vector3.one * easeOutElastic (Time.time - animationDelay, alphaStart, alphaEnd, animationTime);
				color.a = SampleCurve (alphaCurve, alphaStart, alphaEnd, timePointPercentage);

				img.transform.localPosition = startPosition + (new Vector3 (0, 1, 0) * SampleCurve (positionCurve, alphaStart, alphaEnd, timePointPercentage));
			}
            else {
				img.transform.localScale = Vector3.one * SampleCurve (scaleCurve, scaleStart, scaleEnd, timePointPercentage);
				color.a = SampleCurve (alphaCurve, alphaStart, alphaEnd, timePointPercentage);
			}

			img.color = color;
        }
        // The particle system stops 0.4 s before the window ends and the cube system 0.2 s before;
        // these checks run every frame, even outside the window.
        if (ParticleSystem.isEmitting && Time.time >= animationDelay + animationTime - 0.4f)
        {
            ParticleSystem.Stop();
        }
        if (CubesSystem.isEmitting && Time.time >= animationDelay + animationTime - 0.2f)
        {
            CubesSystem.Stop();
        }

    }

    /// <summary>
    /// With a = 1, t = 0 gives 0, t = 0.1 gives 1 and t = 0.4 gives 0.9375, so the scale swings and
    /// settles toward 1.
    /// </summary>
    float easeOutElastic (float t, float b, float c, float d)
	{
		var period = 0.4f;
		return a * Mathf.Pow(2, -10 * t) * Mathf.Sin((t - period / 4) * (2 * Mathf.PI) / period) + 1;
	}

	float SampleCurve (AnimationCurve curve, float start, float end, float sample)
	{
		return start + (end - start) * curve.Evaluate (sample);
	}
}
