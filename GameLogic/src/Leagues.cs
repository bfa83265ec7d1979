/// <summary>
/// Eleven leagues with explicit int backing, valued Training = 0 through SuperGold = 10.
/// </summary>
public enum Leagues : int
{
    Training,
    Novice,
    Bronze,
    Silver,
    Gold,
    Royal,
    Master,
    Grand,
    Diamond,
    Supersilver,
    SuperGold

}
