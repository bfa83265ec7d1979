/*
 * Names the shade states an avatar status indicator can show.
 */
using UnityEngine;

public enum AvatarStatusShadeColor
{
    Off,
    Drag,
    SmallProblem,
    BigProblem
}
