/*
 * Names the glow states an avatar status indicator can show.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using DG.Tweening;
using GameLogic;

public enum AvatarStatusGlowColor
{
    Off,
    Drag,
    SmallProblem,
    BigProblem
}
