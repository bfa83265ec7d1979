/// <summary>
/// Pool for team builder cells. BeforePush and Create add nothing to the pooled cells.
/// </summary>
public class BuilderPlayerCellPoolComponent : PlayerCellPoolComponent
{
	public override PrefabNames Group
	{
		get
		{
			return PrefabNames.BuilderPlayerCell;
		}
	}

	public override PlayerCellType CellType
	{
		get
		{
			return PlayerCellType.TeamBuilder;
		}
	}

	public override void BeforePush()
	{}

	public override void Create()
	{}
}
