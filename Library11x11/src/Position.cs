namespace Library11x11
{
    /// <summary>
    /// Упаковка позиции в линии: pos | index &lt;&lt; 16 | count &lt;&lt; 20, как в протоколе.
    /// </summary>
    public static class Position
    {
        private const int POS_MASK = 0xFFFF;
        private const int INDEX_SHIFT = 16;
        private const int COUNT_SHIFT = 20;
        private const int NUMBER_MASK = 0xF;

        /// <summary>
        /// Основная позиция без номера в линии: CD_2_3 даёт CD.
        /// </summary>
        public static Positions GetPrimaryPosition(this Positions position)
        {
            return (Positions)((int)position & POS_MASK);
        }

        /// <summary>
        /// Номер игрока в линии, от 1; 0 у позиции без номера.
        /// </summary>
        public static int GetSecondaryPosition(this Positions position)
        {
            return ((int)position >> INDEX_SHIFT) & NUMBER_MASK;
        }

        /// <summary>
        /// Позиция index-го из count игроков линии position: Generate(CD, 2, 3) даёт CD_2_3.
        /// </summary>
        public static Positions Generate(this Positions position, int index, int count)
        {
            return (Positions)((int)GetPrimaryPosition(position) | index << INDEX_SHIFT | count << COUNT_SHIFT);
        }
    }
}
