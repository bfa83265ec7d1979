/*
 * Adds a Capture entry to the component's context menu, next to a public tree-holder reference.
 */
using UnityEngine;
using UnityEngine.UI;
using GameLogic;
using UnityStandardAssets.ImageEffects;
using DG.Tweening;
using selrizo;

public class MainSceneTreeCapture : MonoBehaviour
{
    public MainSceneTreeHolder TreeHolder;
    [ContextMenu("Capture")]
    public void Capture()
    {
    }
}
