/*
 * Plays a looping Spine animation chosen by message id from a fixed table of ids 1 to 9, then runs
 * the base message show. Ids outside the table throw KeyNotFoundException.
 */
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

public class SmileMatchMessage : MatchMessage
{
    [SerializeField] 
    private SkeletonGraphic _skeletonGraphic;

    private readonly Dictionary<int, string> _animationNames;

    public SmileMatchMessage()
    {
        _animationNames = new Dictionary<int, string>
        {
            {1, "Cry"},
            {2, "Yes"},
            {3, "Cool"},
            {4, "Dislike"},
            {5, "Scarf"},
            {6, "Facepalm"},
            {7, "Sleep"},
            {8, "Devilish smile"},
            {9, "Rad hand"}
        };
    }

    public override void Show(int messageId)
    {
        _skeletonGraphic.AnimationState.SetAnimation(0, _animationNames[messageId], true);
        base.Show(messageId);
    }
}
