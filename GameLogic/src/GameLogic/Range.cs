using System;

namespace GameLogic
{
  /// <summary>
  /// A reward range from min to max; the default (0, 0) range is empty.
  /// </summary>
  [Serializable]
  public struct Range
  {
    public int min;
    public int max;

    public Range(int min, int max)
    {
      this.min = min;
      this.max = max;
    }

    public bool IsEmpty()
    {
      return min == 0 && max == 0;
    }
  }
}
