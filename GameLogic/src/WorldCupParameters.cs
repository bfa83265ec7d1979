/*
 * Holds the world tour configuration. WorldTourParameters combines country settings with a
 * separate list of team names. Its constructor copies each matching Name onto its country; Name is
 * NonSerialized, so it exists only after that step. Zone queries filter countries by ZoneID and
 * keep the list order, which decides a country's index in its zone and which country counts as the
 * zone's last.
 */
using System;
using System.Collections.Generic;
using GameLogic;

[Serializable]
public class WorldTourTeamItemParameters
{
	public int CountryID;
	public string Name;
}

[Serializable]
public class WorldTourOptionsParameters
{
	public int CooldownMT;
	public int SkipCooldownCost;
}

[Serializable]
public class WorldTourCountryItemParameters
{
	/// <summary>
	/// Not read from the data; the WorldTourParameters constructor sets it from the matching team
	/// name.
	/// </summary>
	[NonSerialized]
	public string Name;
	public int CountryID;
	public int Top11;
	public int ZoneID;
	public string ZoneAlias;
	public List<int> TeamTop11Summand;
	public int Participants;
	public List<PvPTournamentStagePrizeParameter> Rounds;

	/// <summary>
	/// Returns the round whose Round field matches, or null.
	/// </summary>
	public PvPTournamentStagePrizeParameter GetRound(int round)
	{
		return Rounds.Find(a => a.Round == round);
	}
}

[Serializable]
public class WorldTourTeamsNameParameters
{
	public List<WorldTourTeamItemParameters> Teams;
	
}

[Serializable]
public class WorldTourTeamsParameters
{
	public WorldTourOptionsParameters Options;
	public List<WorldTourCountryItemParameters> Countries;
	
}

public class WorldTourParameters
{
	private WorldTourTeamsNameParameters _teamNames;
	private WorldTourTeamsParameters _teams;

	public WorldTourParameters(WorldTourTeamsNameParameters teamsName,
		WorldTourTeamsParameters teams)
	{
		_teamNames = teamsName;
		_teams = teams;

		// Countries with no matching CountryID in the name list keep a null Name.
		WorldTourTeamItemParameters teamName = null;
		foreach (var item in _teams.Countries)
		{
			teamName = _teamNames.Teams.Find(a => a.CountryID == item.CountryID);
			if (teamName != null)
			{
				item.Name = teamName.Name;
			}
		}

	}
	
	
	public WorldTourOptionsParameters Options
	{
		get { return _teams.Options; }
	}
	
	public int CountriesCount
	{
		get { return _teams.Countries.Count; }
	}
	
	public WorldTourCountryItemParameters GetCountrisParams(int countryID)
	{
		return _teams.Countries.Find(a => a.CountryID == countryID);
	}

	/// <summary>
	/// Returns the 0-based position of the country among its zone's countries, in list order. For
	/// example, if a zone's countries appear in the order 7, 3, 9, CountryIdxInZone(3) is 1. An
	/// unknown id leaves countryParams null, and the filter then throws NullReferenceException.
	/// </summary>
	public int CountryIdxInZone(int countryId)
	{
		WorldTourCountryItemParameters countryParams = GetCountrisParams(countryId);
		List<WorldTourCountryItemParameters> zoneItems = _teams.Countries.FindAll(a =>
				a.ZoneID == countryParams.ZoneID);

		return zoneItems.IndexOf(countryParams);
	}

	public int CountriesCountInZone(int zoneId)
	{
		return _teams.Countries.FindAll(a => a.ZoneID == zoneId).Count;
	}

	/// <summary>
	/// Takes the zone's last country in list order, then that country's last round. It returns the
	/// Amount of the first reward whose Type is not a ResourceType name and whose Amount is
	/// positive, or 0 if there is none. An empty zone makes the index -1 and throws.
	/// </summary>
	public int PackIdInZone(int zoneId)
	{
		List<WorldTourCountryItemParameters> zoneItems = 
			_teams.Countries.FindAll(a => a.ZoneID == zoneId);
		 
		WorldTourCountryItemParameters lastCountryInZone = zoneItems[zoneItems.Count - 1];
		PvPTournamentStagePrizeParameter lastRoundInLastCountryInZone =
			lastCountryInZone.Rounds[lastCountryInZone.Rounds.Count - 1];
		
		foreach (var resource in lastRoundInLastCountryInZone.Rewards)
		{
			if (!resource.IsResourceType  &&  resource.Amount > 0)
			{
				return resource.Amount;
			}
		}

		return 0;
	}
}
