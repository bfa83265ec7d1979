/*
 * Sets the alpha of the first child Image, found in Start, at once through a zero-length DOTween
 * fade.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FadeInFadeOutController : MonoBehaviour
{
    private Image _image;

    void Start()
    {
        _image = gameObject.GetComponentInChildren<Image>();
    }

    public void SetFade(float alpha)
    {
        _image.DOFade(alpha, 0f);
    }
}
