public enum PenaltyColor
{
    /// <summary>
    /// Three penalty colours: Grey = 0, Red = 1 and Green = 2.
    /// </summary>
    Grey,
    Red,
    Green
}
