/// <summary>
/// Undefined = 0 is the default; BuyPlayer through TeamBuilder take 1 to 5.
/// </summary>
public enum PlayerCellType
{
	Undefined,
	BuyPlayer,
	SellPlayer,
	Team,
	Opponent,
	TeamBuilder
}
