/// <summary>
/// TOP = 0 and PRO = 1, the reverse of ProTopColors, where Pro is 0.
/// </summary>
public enum ProTop11
{
    TOP,
    PRO
}
