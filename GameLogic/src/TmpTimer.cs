/*
 * Global timer that registers itself as Game.Timer on Awake; a later instance overwrites it.
 */
using UnityEngine;
using Selravex.Utils;
using Library11x11;

public class TmpTimer : GlobalTimer {
    protected override void Awake() {
        base.Awake();
        Game.Timer = this;
    }
}
