/*
 * Six window button styles, five colours then Disable, numbered 0 to 5.
 */
using UnityEngine;

public enum WindowButtonType
{
    Blue,
    Green,
    Yellow,
    Red,
    Purple,
    Disable
}
