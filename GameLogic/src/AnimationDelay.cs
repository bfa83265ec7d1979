using UnityEngine;

/// <summary>
/// Plays the Animation once, the first frame the game clock reaches delay.
/// </summary>
public class AnimationDelay : MonoBehaviour {

    public float delay;

    bool is_play;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Time.time >= delay && !is_play)
        {
            is_play = true;
            GetComponent<Animation>().Play();
        }
	}
}
