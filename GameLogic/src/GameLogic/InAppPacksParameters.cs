/*
 * Picks the in-app pack list for the running platform and derives the active consumable booster
 * packs from it. InAppPacksParameters only forwards to InAppPacksParam, which caches both lists on
 * first read.
 */
using System;
using System.Collections.Generic;
using selrizo;
using UnityEngine;

namespace GameLogic
{
	public class InAppPacksParameters
	{
		public InAppPacksParam InAppPacks;

		public List<InAppPackParam> BoosterPacks
		{
			get
			{
				return InAppPacks.BoosterPacks;
			}
		}

		public List<InAppPackParam> AllPacks
		{
			get
			{
				return InAppPacks.AllPacks;
			}
		}
	}

	[Serializable]
	public class InAppPacksParam
	{
		public List<InAppPackParam> iOS;

		public List<InAppPackParam> Android;

		public List<InAppPackParam> Standalone;

		public List<InAppPackParam> VK;

		private List<InAppPackParam> _allPacks;

		private List<InAppPackParam> _boosterPacks;

		public List<InAppPackParam> AllPacks
		{
			get
			{
				if (_allPacks == null)
				{
					// WebGL builds use the VK list; any platform not named here, such as the
					// editor or desktop players, falls back to Standalone. The choice is cached,
					// so it is made once.
					switch (Application.platform)
					{
					case RuntimePlatform.IPhonePlayer:
						_allPacks = iOS;
						break;
					case RuntimePlatform.Android:
						_allPacks = Android;
						break;
					case RuntimePlatform.WebGLPlayer:
						_allPacks = VK;
						break;
					default:
						_allPacks = Standalone;
						break;
					}
				}
				return _allPacks;
			}
		}

		public List<InAppPackParam> BoosterPacks
		{
			get
			{
				if (_boosterPacks == null)
				{
					// Only packs of type Consumable with Active set to 1; the result is cached, so
					// later Active changes are not seen.
					_boosterPacks = AllPacks.FindAll((InAppPackParam p) => p.PackType == PackType.Consumable && p.Active == 1);
				}
				return _boosterPacks;
			}
		}
	}

	[Serializable]
	public class InAppPackParam : BaseResourcePackParam
	{
		public string Alias;

		public string ProductId;

		public string CurrencyCode;

		public float DefaultPrice;

		public int BonusAmount;

		public int VipPoints;

		public int Active;

		private PackType? _packType;

		public PackType PackType
		{
			get
			{
				if (!_packType.HasValue)
				{
					// Type comes from the base pack class; the parse ignores case, runs once, and
					// throws on a name that is not a PackType.
					_packType = (PackType)Enum.Parse(typeof(PackType), Type, true);
				}
				return _packType.Value;
			}
		}
	}
}
