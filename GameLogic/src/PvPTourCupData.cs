/*
 * Holds the camera and transform of a cup object that PvPTourCard renders.
 */
using UnityEngine;

public class PvPTourCupData : MonoBehaviour {
    public Camera Camera;
    public Transform Transform;
}
