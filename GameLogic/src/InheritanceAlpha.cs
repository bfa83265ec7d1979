using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Copies the alpha of gmo's Image onto this Text each frame so the label fades with it; scale is
/// forced to one every frame.
/// </summary>
public class InheritanceAlpha : MonoBehaviour {


    Text txt;
    public GameObject gmo;

    // Use this for initialization
    void Start () {

        txt = GetComponent<Text>();

    }
	
	// Update is called once per frame
	void Update () {
        Color current_color = txt.color;
        // gmo must carry an Image, otherwise this throws each frame.
        current_color.a = gmo.transform.GetComponent<Image>().color.a;
        txt.color = current_color;
        transform.localScale = Vector3.one; //Hack для кружок + описание (подстраховка)
    }
}
