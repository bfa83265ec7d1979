/*
 * Holds a referee's card transforms, leg and sprites. SetData tints the shirt sprite with main and
 * the decoration sprite with decor.
 */
using UnityEngine;

public class RefereePuppet2d : MonoBehaviour
{

    [SerializeField] private Transform _startCardTr;
    [SerializeField] private Transform _redCard;
    [SerializeField] private Transform _yellowCard;
    public Transform Leg;
    [SerializeField] private SpriteRenderer _shirtSpr;
    [SerializeField] private SpriteRenderer _decorSpr;

    public void SetData(Color main, Color decor)
    {
        _shirtSpr.color = main;
        _decorSpr.color = decor;
    }
}
