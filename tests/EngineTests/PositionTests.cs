/*
 * Checks how a Positions value packs a line position with an index and a count, and how they are
 * read back.
 */
using Library11x11;
using Xunit;

public class PositionTests
{
    [Fact]
    public void PositionInLinePacksIndexAndCountAsTheProtocol()
    {
        Positions position = Positions.CD.Generate(2, 3);

        Assert.Equal(Positions.CD_2_3, position);
        // CD is 4, index 2 goes to bit 16 and count 3 to bit 20: 4 + 131072 + 3145728 = 3276804.
        Assert.Equal(4 | 2 << 16 | 3 << 20, (int)position);
        Assert.Equal(Positions.CD, position.GetPrimaryPosition());
        Assert.Equal(2, position.GetSecondaryPosition());
        // Generate replaces the index and count of an already packed value.
        Assert.Equal(Positions.CD_1_2, Position.Generate(Positions.CD_2_3, 1, 2));
        Assert.Equal(0, Positions.GK.GetSecondaryPosition());
    }
}
