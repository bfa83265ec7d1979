/*
 * Country list with lookups by region code, id and name, each returning the first match or null;
 * the id-returning variants turn a miss into -1.
 */
using System;
using System.Collections.Generic;

namespace GameLogic
{
	[Serializable]
	public class CountriesParams
	{
		[Serializable]
		public class Country
		{
			public string name;

			public int id;

			public bool UserCanSelect;

			public string alias;

			public string region;

			public string region_code;

			public string LocalizedName
			{
				get
				{
					return Localization.Get(alias);
				}
			}
		}

		public List<Country> Countries;

		/// <summary>
		/// With canSelectOnly, a country that is found but not selectable by the user also yields
		/// -1, the same as no match; otherwise this delegates to the unfiltered overload.
		/// </summary>
		public int GetCountryIdByRegionCode(string regionCode, bool canSelectOnly)
		{
			if (!canSelectOnly)
			{
				return GetCountryIdByRegionCode(regionCode);
			}
			Country countryByRegionCode = GetCountryByRegionCode(regionCode);
			return (countryByRegionCode != null && countryByRegionCode.UserCanSelect) ? countryByRegionCode.id : (-1);
		}

		public int GetCountryIdByRegionCode(string regionCode)
		{
			Country countryByRegionCode = GetCountryByRegionCode(regionCode);
			return (countryByRegionCode != null) ? countryByRegionCode.id : (-1);
		}

		public Country GetCountryByRegionCode(string regionCode)
		{
			return Countries.Find((Country c) => c.region_code == regionCode);
		}

		public Country GetCountryById(int id)
		{
			return Countries.Find(delegate(Country c)
			{
				return c.id == id;
			});
		}

		public Country GetCountryByName(string name)
		{
			return Countries.Find((Country c) => c.name == name);
		}

		public Country GetRandomCountry()
		{
			// Unity's integer Range excludes the upper bound, so every index from 0 to Count-1 can
			// be drawn; the list must not be empty.
			return Countries[UnityEngine.Random.Range(0, Countries.Count)];
		}
	}
}
