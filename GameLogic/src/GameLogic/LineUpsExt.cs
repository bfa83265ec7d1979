using System;
using Library11x11;
using selrizo;

namespace GameLogic
{
  /// <summary>
  /// Turns the client's line-up data into the match engine's terms.
  /// </summary>
  public static class LineUpsExt
  {
    /// <summary>
    /// The styles share their values with the engine's enums; the general tactic goes from the
    /// client's 0..100 to the engine's 0..1. A missing strategy, or a style that was never set,
    /// keeps the engine's default.
    /// </summary>
    public static Tactic ToTactic(Strategy strategy)
    {
      var tactic = new Tactic();
      if (strategy == null)
        return tactic;

      if (Enum.IsDefined(typeof(GameStyle), strategy.PlayStyle))
        tactic.GameStyle = (GameStyle)strategy.PlayStyle;

      if (Enum.IsDefined(typeof(PassStyle), strategy.PassStyle))
        tactic.PassStyle = (PassStyle)strategy.PassStyle;

      tactic.GeneralTactic = strategy.GeneralTactic / 100.0;
      tactic.Pressing = strategy.Pressing;
      return tactic;
    }
  }
}
