/*
 * Moves a trail particle system with the held primary mouse button. On the first frame of a hold
 * the trail restarts and the animator's OnMouseEnter is set; each frame the trail follows the
 * cursor's x in canvas world space. Past x = 340 the pack opens and the glow and bokeh start.
 * Release parks the trail at x = -300 and clears OnMouseEnter.
 */
using UnityEngine;

public class GoToCursor : MonoBehaviour
{

    public ParticleSystem ps;
    public ParticleSystem bokeh;

    public Canvas myCanvas;

    public Animator packAnimatior;
    public Animation bigGlow;

    /// <summary>
    /// True while a hold is in progress, so the restart steps run once per press.
    /// </summary>
    private bool isTrail = false;

    // Use this for initialization
    void Start()
    {
        bokeh.Pause();
        bokeh.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update() {

        if (Input.GetMouseButton(0))
        {
            if(!isTrail)
            {
                ps.Pause();
                packAnimatior.SetBool("OnMouseEnter", true);
            }


            Vector2 movePos;
            // Converts the cursor to canvas-local coordinates; TransformPoint below turns that
            // into world space.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out movePos);

            ps.transform.position = new Vector3(myCanvas.transform.TransformPoint(movePos).x,
                                                    ps.transform.position.y,
                                                    ps.transform.position.z);

            Vector3 packPosition = myCanvas.transform.TransformPoint(movePos);
            Debug.Log(packPosition.x.ToString());

            if (!isTrail)
            {
                ps.Play();
                isTrail = true;
            }
            


            if(myCanvas.transform.TransformPoint(movePos).x > 340)
            {
                packAnimatior.SetBool("Open", true);

                foreach (AnimationState state in bigGlow)
                {
                    bigGlow.CrossFade(state.name);
                    // Bokeh starts only when bigGlow has at least one state, because these calls
                    // sit inside the loop.
                    bokeh.gameObject.SetActive(true);
                    bokeh.Play();
                }
            }
        }

        if(Input.GetMouseButtonUp(0))
        {
            isTrail = false;
            ps.Pause();
            ps.transform.position = new Vector3(-300f,
                                                   ps.transform.position.y,
                                                   ps.transform.position.z);
            ps.Play();
            packAnimatior.SetBool("OnMouseEnter", false);
        } 


    }
}
