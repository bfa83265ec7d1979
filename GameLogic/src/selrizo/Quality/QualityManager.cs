/*
 * Loads quality presets from the Config/quality_presets JSON resource at construction. It applies
 * one preset to Unity's target frame rate, texture limit, anisotropic filtering and anti-aliasing.
 * The parameterless ApplyPreset uses the saved preset name if there is one; otherwise it uses the
 * entry for the lowercased device model, and failing that, a preset chosen from hardware
 * selectors. A successfully applied name is saved back to settings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace selrizo.Quality
{
	public sealed class QualityManager
	{
		#region Properties
		public ICollection<string> PresetNames  => _settings.Quality.Keys;
		#endregion

		#region Fields
		private readonly QualityPresets _settings;
		#endregion

		#region Constructors
		public QualityManager()
		{
			_settings = JsonConvert.DeserializeObject<QualityPresets>(Resources.Load<TextAsset>("Config/quality_presets").text);
		}
		#endregion

		#region Methods
		public void ApplyPreset()
		{
			if (!Game.Settings.QualityPreset.IsNullOrEmpty())
			{
				ApplyPreset(Game.Settings.QualityPreset);
			}
			else
			{
				// Lowercased, so device keys in the JSON must be lowercase to match.
				var deviceModel = SystemInfo.deviceModel.ToLower();

				if (this._settings.Devices.ContainsKey(deviceModel))
				{
					// make optimal for the device
					ApplyPreset(this._settings.Devices[deviceModel].PresetName);
				}
				else
				{
					// figure out optimal on your own
					ApplyPreset(FindPreset());
				}
			}
		}

		public void ApplyPreset(string presetName)
		{
			// An unknown name is logged and nothing changes, including the saved preset name.
			if (!_settings.Quality.ContainsKey(presetName))
			{
				Debug.LogError($"No quality preset with name : [{presetName}] found");
				return;
			}
			var quality = this._settings.Quality[presetName];
			Application.targetFrameRate = quality.TargetFramerate;
			QualitySettings.masterTextureLimit = (int) quality.TextureResolution;
			QualitySettings.anisotropicFiltering = quality.AnisotropicFiltering ? 
				AnisotropicFiltering.ForceEnable : AnisotropicFiltering.Disable;
			// 2x multisampling when enabled, otherwise off.
			QualitySettings.antiAliasing = quality.AntiAliasing ? 2 : 0;
			// Saved so that a later parameterless ApplyPreset reuses this preset.
			Game.Settings.QualityPreset = presetName;
		}

		private string FindPreset()
		{
			// first default preset
			var result = this._settings.Selectors[0].PresetName;

			// looking for best possible config
			for (int i = 0, count = this._settings.Selectors.Count; i < count; i++)
			{
				// Starts from the first selector, and each passing selector overrides the result,
				// so the last passing one wins. For example, with selectors of (2 cores, 1024),
				// (4, 2048) and (8, 4096) and a device with 4 cores and 3000 MB, the second wins.
				// Selectors needs at least one entry, since index 0 is read first.
				if(IsBetterPreset(_settings.Selectors[i]))
				{
					result = this._settings.Selectors[i].PresetName;
				}
			}

			return result;
		}
		private static bool IsBetterPreset(PresetSelector selector)
		{
			// Meeting either the core count or the memory threshold (in megabytes) is enough.
			return SystemInfo.processorCount >= selector.Cores || SystemInfo.systemMemorySize >= selector.Memory;
		}
		#endregion
	}

	[System.Serializable]
	public sealed class QualityPresets
	{
		#region Fields
		/// <summary>
		/// Keyed by lowercased device model and mapped to a preset name.
		/// </summary>
		public Dictionary<string, Preset> Devices = new Dictionary<string, Preset>();
		public Dictionary<string, Quality> Quality = new Dictionary<string, Quality>();
		public List<PresetSelector> Selectors = new List<PresetSelector>();
		#endregion

		#region Methods
		public override string ToString()
		{
			// Writes each section heading followed by one line per entry.
			var result = new System.Text.StringBuilder("Devices:\n");

			foreach (var device in Devices)
			{
				result.AppendLine(device.Key + " - " + device.Value);
			}

			result.AppendLine("Quality:");

			foreach (var quality in Quality)
			{
				result.AppendLine(quality.Key + " - " + quality.Value);
			}

			result.AppendLine("Selectors:");

			foreach (var selector in this.Selectors)
			{
				result.AppendLine(selector.ToString());
			}

			return result.ToString();
		}
		#endregion
	}
}
