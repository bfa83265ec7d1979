/*
 * Stops the attached particle system on the first frame after three seconds of game time.
 */
using UnityEngine;

public class LightningPause : MonoBehaviour {


	
	void Start () {
	
	}
    void Update () {

        if (Time.time > 3 && GetComponent<ParticleSystem>().isPlaying)
        {
            GetComponent<ParticleSystem>().Stop();
        }
	
	}
}
