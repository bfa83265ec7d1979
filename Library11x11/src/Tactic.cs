using System;

namespace Library11x11
{
    [Serializable]
    public class Tactic
    {
        public Tactic()
        {
            GameStyle = GameStyle.COMBO;
            PassStyle = PassStyle.MID;
            GeneralTactic = 0.5;
        }

        public GameStyle GameStyle { get; set; }

        public PassStyle PassStyle { get; set; }

        /// <summary>
        /// Общая тактика от 0 (оборона) до 1 (атака): положение линий команды между крайними.
        /// </summary>
        public double GeneralTactic { get; set; }

        public bool Pressing { get; set; }
    }
}
