/*
 * Four tutorial enums, each starting with None or Unknown at 0, the value unset fields hold.
 */
namespace Tutorial
{
	public enum HighLightElementType
	{
		None,
		Shadow,
		WithoutShadow
	}

	public enum TutorialStepState
	{
		Unknown,
		InProgress,
		Complete
	}

	public enum TutorBgType
	{
		Unknown,
		Girl,
		InfoMessage
	}

	public enum TutorMessagePos
	{
		Unknown,
		Top,
		Bottom
	}
}
