/*
 * Bundles the home and guest orders with a seeded generator for one match. It also decides the
 * display side and the team that kicks off. LeftTeam always starts as HOME. TeamBeginsMatch comes
 * from the first draw of the generator, so the same seed always gives the same starting team.
 */
using System;

namespace Library11x11
{
    [Serializable]
    public class MatchOrder
    {
        private Order _orderHome;
        private Order _orderGuest;
        private Random _random;

        /// <summary>
        /// Fixed at construction and exposed read-only.
        /// </summary>
        private MatchType _matchType;

        private int _seed;
        private int _generatorVersion;

        public MatchOrder(Order orderHome, Order orderGuest, int seed, MatchType matchType = MatchType.PLAYOFF)
        {
            _orderHome = orderHome;
            _orderGuest = orderGuest;
            _random = new Random(seed);
            _seed = seed;
            _matchType = matchType;
            // randBool is constant, so LeftTeam is HOME until the setter changes it.
            var randBool = true;
            LeftTeam = randBool ? TeamType.HOME : TeamType.GUEST;
            // This consumes the first value of the sequence, so other users of Random start from
            // the second value.
            var v = _random.NextBool();
            TeamBeginsMatch = v ? TeamType.HOME : TeamType.GUEST;
        }

        public Order OrderHome
        {
            get { return _orderHome; }

            set { _orderHome = value; }
        }

        public Order OrderGuest
        {
            get { return _orderGuest; }

            set { _orderGuest = value; }
        }

        public Random Random
        {
            get { return _random; }
        }

        /// <summary>
        /// Начинающая команда
        /// </summary>
        public TeamType TeamBeginsMatch { get; set; }

        /// <summary>
        /// Расположение команд в визуализации
        /// </summary>
        public TeamType LeftTeam { get; set; }

        public int Seed
        {
            get { return _seed; }
            // Replaces the generator, restarting the sequence from the new seed. TeamBeginsMatch
            // keeps the value drawn from the old seed.
            set
            {
                _random = new Random(value);
                _seed = value;
            }
        }

        /// <summary>
        /// Тип матча (другие типы для статистики)(только чтение)
        /// </summary>
        public MatchType MatchType
        {
            get { return this._matchType; }
        }

        public int GeneratorVersion
        {
            get { return _generatorVersion; }
            set { _generatorVersion = value; }
        }
    }
}
