/*
 * After delay seconds, sets every state on the attached Animation to speed and moves it to its end
 * for negative speed or to its start otherwise, then crossfades to one chosen state.
 */
using UnityEngine;
using System.Collections;

public class AnimationTheEnd : MonoBehaviour {

	Animation anim;

    public float delay;

    public float speed = -1;

    // Use this for initialization
    void Start () {

		anim = GetComponent<Animation> ();

        StartCoroutine(PlayAnimation());
	
	}

    IEnumerator PlayAnimation()
    {
        yield return new WaitForSeconds(delay);

        AnimationState end_state = null;
        foreach (AnimationState state in anim)
        {
            state.speed = speed;
            if (speed < 0)
                state.time = state.length;
            else
                state.time = 0;

            // Positive speed picks the last state other than the default clip; negative speed
            // picks the last state enumerated.
            if (state.name != anim.clip.name && speed > 0)
                end_state = state;

            if(speed < 0)
                end_state = state;
        }

        anim.CrossFade(end_state.name);
    }
	
}
