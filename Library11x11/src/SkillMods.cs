namespace Library11x11
{
    public static class SkillMods
    {
        /// <summary>
        /// Zone values stay zero until init is called, and both stamina getters below pick among
        /// them.
        /// </summary>
        private static int _green;
        private static int _yellow;
        private static int _red;

        public static void init(int green, int yellow, int red)
        {
            _green = green;
            _yellow = yellow;
            _red = red;
        }

        /// <summary>
        /// With these defaults, stamina of 50 or more is green, below 25 is red, and values in
        /// between, such as 30, are yellow.
        /// </summary>
        private static double _greenZoneBorder = 50;

        private static double _redZoneBorder = 25;

        private static double _speedPenaltyStamina = 0.01;

        public static void setZoneBorders(double greenZoneBorder, double redZoneBorder)
        {
            _greenZoneBorder = greenZoneBorder;
            _redZoneBorder = redZoneBorder;
        }
        public static void setSpeedPenalty(double speedPenaltyStamina)
        {
            _speedPenaltyStamina = speedPenaltyStamina;
        }
        public static double getGreenZoneBorder()
        {
            return _greenZoneBorder;
        }
        public static double getRedZoneBorder()
        {
            return _redZoneBorder;
        }
        /// <summary>
        /// Green is tested first, so it wins even if the red border is set above it.
        /// </summary>
        public static int getSkillReduceByCurrentStamina(double stamina)
        {
            if (GMath.GreaterOrEqual(stamina, _greenZoneBorder))
            {
                return _green;
            }
            else if (GMath.Less(stamina, _redZoneBorder))
            {
                return _red;
            }
            else
            {
                return _yellow;
            }
        }
        public static double getSpeedModByCurrentStamina(double stamina, int minute)
        {
            double skill;
                // Uses the same zone choice as getSkillReduceByCurrentStamina.
                if (GMath.GreaterOrEqual(stamina, _greenZoneBorder)) { skill = _green; }
                else if (GMath.Less(stamina, _redZoneBorder)) { skill = _red; }
                else { skill = _yellow; }
            // Falls from 1 at minute 0 toward 0; with rate 0.01, minute 10 gives exp(-1) ≈ 0.368.
            double fortune = GMath.Exp(-(_speedPenaltyStamina * GMath.Pow(minute, 2d)));
            double chance = 1 - GMath.Pow(2d, (-skill / 4d));
            // Blends 1 with the floor 2^(-skill/4) by fortune: skill 4 gives a floor of 0.5, so
            // minute 10 yields 0.368·0.5+0.5 ≈ 0.684.
            return fortune * chance + GMath.Pow(2d, (-skill / 4d));
        }
        public static double getSpeedModByCurrentSkill(double skill)
        {
            // Skill 0 gives 30^0.1·1.5 ≈ 2.11, and the tenth power makes growth slow.
            return GMath.Pow(skill * 50 + 30, 0.1) * 1.5;
        }
    }
}
