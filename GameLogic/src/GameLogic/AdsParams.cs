/*
 * Looks up an ad key by finding the offerwall with the given Name, then its entry matching both
 * branch and running platform. A missing offerwall or key gives an empty string, and with
 * duplicates the first match wins.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
	[Serializable]
	public class OfferwallParam
	{
		public string Name;

		public List<KeyParam> Keys;
	}

	[Serializable]
	public class KeyParam
	{
		public string Branch;

		public string Platform;

		public string Key;
	}

	[Serializable]
	public class AdsParams
	{
		public List<OfferwallParam> Offerwalls;

		public string GetKey(string name, string branch)
		{
			OfferwallParam offerwallParam = Offerwalls.Find(delegate(OfferwallParam o)
			{
				return o.Name == name;
			});
			if (offerwallParam == null)
			{
				return string.Empty;
			}
			KeyParam keyParam = offerwallParam.Keys.Find(delegate(KeyParam k)
			{
				// Platform is compared with the RuntimePlatform enum name, such as "Android".
				return k.Branch == branch && k.Platform == Application.platform.ToString();
			});
			if (keyParam == null)
			{
				return string.Empty;
			}
			return keyParam.Key;
		}
	}
}
