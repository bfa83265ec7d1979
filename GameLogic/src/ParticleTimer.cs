/*
 * Stops the attached particle system once, timer seconds after it last had no particles.
 */
using UnityEngine;

public class ParticleTimer : MonoBehaviour {

    public float timer;
    float delay;

    bool is_delaying = true;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (GetComponent<ParticleSystem>().particleCount < 1 && is_delaying)
            delay = Time.time;

        // A count of exactly one neither resets delay nor triggers the stop.
        if (GetComponent<ParticleSystem>().particleCount > 1 && Time.time >= timer + delay && is_delaying)
        {
            GetComponent<ParticleSystem>().Stop();
            is_delaying = false;
        }
	
	}
}
