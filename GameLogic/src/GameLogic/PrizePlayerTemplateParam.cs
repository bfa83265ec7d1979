/*
 * Holds a prize player's template id and position weights, and exposes that template's rarity from
 * game parameters through a lazily cached lookup.
 */
using System;
using System.Collections.Generic;

namespace GameLogic
{
	[Serializable]
	public class PrizePlayerTemplateParam
	{
		/// <summary>
		/// идентификатор игрока PlayersTemplate
		/// </summary>
		public int Id;
		public List<PositionWeights> PositionWeights;
		private PlayersTemplate _playerTemplate;

		public int PlayerRarity => GetTemplate().Rarity;

		private PlayersTemplate GetTemplate()
		{
			// The match is looked up once and cached, so later changes to Id are not reflected.
			if (_playerTemplate == null)
			{
				_playerTemplate = Game.Parameters.PlayersGenerationParams.PlayersTemplates.Find(pt => pt.Id == Id);
			}
			return _playerTemplate;
		}
	}
}
