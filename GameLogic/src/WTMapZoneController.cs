/*
 * Keeps a zone tree in step with a zones manipulator on the same GameObject. Selecting a sub-zone
 * descends into it and going to the parent climbs back; each step switches which zone objects are
 * shown and then asks the manipulator to move there. _curZonesGroup is the node whose sub-zones
 * are currently visible.
 */
using System.Collections.Generic;
using UnityEngine;


[RequireComponent(typeof(IWTZonesManipulator))]
public class WTMapZoneController : MonoBehaviour
{
	//for Unity editor
	[System.Serializable]
	public class ZoneNodes
	{
		public ZoneNodes(ZoneNodes parentZone)
		{
			this.parentZone = parentZone;
			curZoneName = eWZones.E_NONE;
			gameObject = null;
			subZones = new List<ZoneNodes>();
		}

		public eWZones curZoneName;
		public GameObject gameObject;
		public ZoneNodes parentZone;
		public List<ZoneNodes> subZones;
	}
	 
	public ZoneNodes zones;
	private ZoneNodes _curZonesGroup;
	private IWTZonesManipulator cameraShifter;

	void Awake()
	{
		_curZonesGroup = zones;
		cameraShifter = GetComponent<IWTZonesManipulator>();
		cameraShifter.NewZoneSelected += SubZoneSelected;
		cameraShifter.GoToParentZone += GoToParentZone;

		// Deactivates each node two or more levels below the root; the root's direct sub-zones
		// keep their scene state.
		OffAllChildSubZones(_curZonesGroup.subZones);
	}

	void OffAllChildSubZones(List<ZoneNodes> subZones)
	{
		foreach (var subZone in subZones)
		{
			OffAllChildSubZones(subZone.subZones);
			foreach (var childZone in subZone.subZones)
			{
				childZone.gameObject.SetActive(false);
			}
		}
	}



	void GoToParentZone()
	{
		if(_curZonesGroup.parentZone == null)
		{
			Debug.Log("Cur zone" + _curZonesGroup.curZoneName + " dont have a parent!");
			return;
		}


		foreach (ZoneNodes item in _curZonesGroup.subZones)
		{
			item.gameObject.SetActive(false);
		}



		_curZonesGroup = _curZonesGroup.parentZone;

		foreach (ZoneNodes item in _curZonesGroup.subZones)
		{
			item.gameObject.SetActive(true);
		}

		// notify is false so that moving the camera does not raise NewZoneSelected and re-enter
		// SubZoneSelected.
		cameraShifter.GoToZone(_curZonesGroup.curZoneName, false);
	}

	void SubZoneSelected(eWZones obj)
	{
		//Finde zone with zName on subZones
		ZoneNodes zone = _curZonesGroup.subZones.Find(a => (a.curZoneName == obj));

		if(zone == null)
		{
			print("Cant find this zone in subzone, try from parent zone");
			return;
		}
	
		// The chosen zone's own object is hidden while its children are shown; GoToParentZone
		// shows it again along with its siblings.
		zone.gameObject.SetActive(false);

		foreach (ZoneNodes item in zone.subZones)
		{
			item.gameObject.SetActive(true);
		}

		zone.parentZone = _curZonesGroup; //supper crutch for parent zone
		_curZonesGroup = zone;


		cameraShifter.GoToZone(obj, false);
	}
}
