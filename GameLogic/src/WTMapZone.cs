/*
 * Turns a short mouse click on this zone's collider into a zone selection. A release within 0.1
 * screen units of the press counts as a click, and E_NONE zones are ignored.
 */
using UnityEngine;

public class WTMapZone : MonoBehaviour 
{
    public eWZones zName = eWZones.E_NONE;

    private float dragDelta = 0.1f;
    private Vector3 clickPos;

    private WTCameraShifter _cameraShifter;

    public WTCameraShifter CameraShifter
	{
        get
        {
            if (_cameraShifter == null)
            {
                _cameraShifter = FindObjectOfType<WTCameraShifter>();
            }

            if(_cameraShifter == null)  
            {
                Debug.LogWarning("Cant find any WTCameraShifter on scene!");
            }

            return _cameraShifter;
        }
    }

	void OnMouseDown()
	{
		clickPos = Input.mousePosition;
	}

	void OnMouseUp()
	{
	    Debug.Log("OnMouseUp " + zName);
		float distance= Vector3.Distance(Input.mousePosition, clickPos);

		if(distance <= dragDelta)
		{
            if (zName != eWZones.E_NONE)
            {
                // SendMessage reaches each component on that GameObject that has a SubZoneSelected
                // method, private ones included.
                CameraShifter.SendMessage("SubZoneSelected", zName);
            }
		}
	}
}
