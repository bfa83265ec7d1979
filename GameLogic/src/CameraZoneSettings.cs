/*
 * Serializable per-zone camera settings: a list that pairs each zone with the camera offset,
 * target position, clamp bounds and zoom range used by the camera shifter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CameraZoneSettings
{
	[Serializable]
	public class ZoneInfo
	{
		public eWZones zoneName;
		public ZoneSettings settings;

		public ZoneInfo(eWZones zoneName, ZoneSettings settings)
		{
			this.zoneName = zoneName;
			this.settings = settings;
		}
	}

	[Serializable]
	public class ZoneSettings
	{
		public Vector3 cameraDistAndAngle;
		public Vector3 cameraTargetPos;
		public Bounds clampZone;
		public Vector2 minMaxZoom;


		public ZoneSettings(Vector3 targetPos, Vector3 cameraPos)
		{
			cameraTargetPos = targetPos;
			cameraDistAndAngle = cameraPos;
			clampZone = new Bounds(cameraTargetPos, Vector3.one);

			// Min and max zoom both start at the distance between the two given points, so a new
			// zone allows no zoom change until it is edited.
			float dist = Vector3.Distance(targetPos, cameraPos);
			minMaxZoom = new Vector2(dist, dist);
		}
	}

	public List<ZoneInfo> Settings = new List<ZoneInfo>();
	
}
