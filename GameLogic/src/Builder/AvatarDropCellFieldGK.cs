/*
 * Goalkeeper slot: it behaves like a field slot but accepts only players whose main or combination
 * position is GK.
 */
using GameLogic;
using Library11x11;

namespace Builder
{
    public class AvatarDropCellFieldGK : AvatarDropCellField
    {
        public override bool PositionCheck(Player player)
        {
            return player.Position == Positions.GK || player.CombinationPosition == Positions.GK;
        }
    }
}
