/// <summary>
/// Static class holding a single string constant named achievement_test.
/// </summary>
public static class pgs_constants
{
    public const string achievement_test = "ACHIEVEMENT_ID_PLACEHOLDER";
}
