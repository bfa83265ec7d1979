namespace Library11x11
{
    /// <summary>
    /// Вероятности победы, ничьей и поражения хозяев.
    /// </summary>
    public class OutcomeProbabilities
    {
        public double winProbability;
        public double drawProbability;
        public double loseProbability;
    }
}
