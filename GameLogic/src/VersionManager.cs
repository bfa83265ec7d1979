/*
 * Holds the build version as a single static container built from a fixed string.
 */
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.UI;
public static class VersionManager
{
	public static readonly VersionContainer BuildVersion = new VersionContainer("7228");
}
