/*
 * Read-only view of a buildable item: id, level, remaining build time, required building levels.
 */
using System.Collections.Generic;

namespace GameLogic
{
    public interface IBuildableItem
    {
        int Id { get; }
        int Level { get; }
        long BuildTimeLeft { get; }
        List<IdLevelPair> NecessaryBuildingsToUpgrade { get; }
    }
}
