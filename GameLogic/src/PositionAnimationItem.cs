/*
 * Sets the base position and then shows every animation object only when that position is in
 * _rarePositions, which holds only GK.
 */
using UnityEngine;
using System.Collections.Generic;
using Library11x11;

public class PositionAnimationItem : PositionItem
{
    public override Positions Position
    {
        get
        {
            return base.Position;
        }
        set
        {
            base.Position = value;

            bool show = _rarePositions.Contains(Position);

            foreach (var visualObject in _animationItems)
            {
                visualObject.SetActive(show);
            }
        }
    }

    [SerializeField]
    private GameObject[] _animationItems;

    private static readonly List<Positions> _rarePositions = new List<Positions>()
    {
        Positions.GK
    };
}
