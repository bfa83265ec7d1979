using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// After delay, makes the image's alpha wander: it moves up or down at speed per second for
/// 0.2-second stretches, then picks a new random direction.
/// </summary>
public class RandomAnimationAlphaGradient : MonoBehaviour {

    Image img;
    float current_time;

    public float speed = 0.1f;

    public float minAlpha = 0.01f;
    public float maxAlpha = 0.35f;

    int mod;

    public float delay;

    // Use this for initialization
    void Start () {

        img = GetComponent<Image>();
        current_time = 0;

        mod = 1;
	
	}
	
	// Update is called once per frame
	void Update () {

        if(Time.time >= delay)
        {
            if (img.color.a != 0)
            {
                if (current_time < 0.2f)
                {
                    Color color = img.color;
                    color.a += speed * Time.deltaTime * mod;

                    // A step that would leave the open range from minAlpha to maxAlpha is dropped,
                    // so alpha holds until the direction flips.
                    if (color.a > minAlpha && color.a < maxAlpha)
                    {
                        img.color = color;
                    }
                    current_time += Time.deltaTime;
                }
                else
                {
                    current_time = 0;
                    // Random.Range(0, 2) yields 0 or 1, which gives mod -1 or +1.
                    mod = (Random.Range(0, 2) % 2) * 2 - 1;
                }
            }
        }


    }
}
