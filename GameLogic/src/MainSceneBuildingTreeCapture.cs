/*
 * Lets a designer trigger a capture from the component's inspector context menu, either for
 * terrain or for one building id and level, and maps tree clone names to animation indices.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GameLogic;
using UnityStandardAssets.ImageEffects;
using DG.Tweening;
using selrizo;

public class MainSceneBuildingTreeCapture : MonoBehaviour
{
    [SerializeField]
    private MainSceneTreeHolder _treeHolder;
    [SerializeField]
    private int _buildingId;
    [SerializeField]
    private int _buildingLevel;

    [ContextMenu("Capture")]
    public void Capture()
    {
        // A negative building id selects the terrain branch. Zero or any positive id selects the
        // building branch.
        if (_buildingId < 0)
        {
            CaptureTerrane();
        }
        else
        {
            CaptureBuilding();
        }
    }

    private void CaptureBuilding()
    {
    }

    private void CaptureTerrane()
    {
    }

    private int GetTreeAnimationIndex(string name)
    {
        int animationIndex = 0;

        // The name is upper-cased before matching, so "Tree2(Clone)" gives 2. Any unmatched name
        // falls back to index 0.
        switch(name.ToUpper())
        {
            case "TREE0(CLONE)": animationIndex = 0; break;
            case "TREE1(CLONE)": animationIndex = 1; break;
            case "TREE2(CLONE)": animationIndex = 2; break;
            case "TREE3(CLONE)": animationIndex = 3; break;
        }

        return animationIndex;
    }
}
