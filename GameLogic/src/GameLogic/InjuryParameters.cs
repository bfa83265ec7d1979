/*
 * Holds injury settings: a threshold, a price multiplier, injury entries for light and heavy
 * injuries plus a combined list, and doctor and surgeon dependency lists. The values sit in
 * protected fields and are exposed through read-only getters.
 */
using System.Collections.Generic;

namespace GameLogic
{
	public class InjuryParameters
	{
		protected int _injuryThreshold;
		protected float _priceMultiplier;
		protected List<InjuryParm> _lightInjuryParms;
		protected List<InjuryParm> _heavyInjuryParms;
		protected List<InjuryParm> _allInjuryParms;

		protected List<Dependency> _doctorDependency;
		protected List<Dependency> _surgeonDependency;

		/// <summary>
		/// Only the three injury lists are allocated here, all empty; this constructor leaves the
		/// two dependency lists null.
		/// </summary>
		public InjuryParameters()
		{
			_lightInjuryParms = new List<InjuryParm>();
			_heavyInjuryParms = new List<InjuryParm>();
			_allInjuryParms = new List<InjuryParm>();
		}

		public int InjuryThreshold { get { return _injuryThreshold; } }
		public float PriceMultiplier { get { return _priceMultiplier; } }
		public List<InjuryParm> LightInjuryParms { get { return _lightInjuryParms;} }
		public List<InjuryParm> HeavyInjuryParms { get { return _heavyInjuryParms;} }
		public List<InjuryParm> AllInjuryParms { get { return _allInjuryParms;} }
		public List<Dependency> DoctorDependency { get { return _doctorDependency; } }
		public List<Dependency> SurgeonDependency { get { return _surgeonDependency; } }

		/// <summary>
		/// Returns the stored list itself, so changes made through it alter these settings. Any
		/// type other than Light or Heavy yields null.
		/// </summary>
		public List<InjuryParm> GetInjuryParams(selrizo.InjuryType type)
		{
			switch (type)
			{
				case selrizo.InjuryType.Light:
					return _lightInjuryParms;
				case selrizo.InjuryType.Heavy:
					return _heavyInjuryParms;
			}
			return null;
		}
	}

	/// <summary>
	/// One injury entry: weight, duration, stamina loss and a stamina value to set, each read-only
	/// from outside.
	/// </summary>
	public class InjuryParm
	{
		protected int _weight;
		protected int _injuryTime;
		protected int _staminaLoss;
		protected int _setStamina;

		public int Weight { get { return _weight; } }
		public int InjuryTime { get { return _injuryTime; } }
		public int StaminaLoss { get { return _staminaLoss; } }
		public int SetStamina { get { return _setStamina; } }
	}
}
