/*
 * Holds a current eWZones value and zone events; GoToZone's notify parameter defaults to true.
 */
using System;

public interface IWTZonesManipulator
{
    eWZones CurZoneName { get; set; }

    event Action<eWZones> NewZoneSelected;

    event Action GoToParentZone;

    void GoToZone(eWZones newZone, bool notify = true);

}
