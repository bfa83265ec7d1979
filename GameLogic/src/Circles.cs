public enum Circles
{
    /// <summary>
    /// Three circle kinds in lower case: common = 0, goal = 1 and enemygoal = 2.
    /// </summary>
    common,
    goal,
    enemygoal
}
