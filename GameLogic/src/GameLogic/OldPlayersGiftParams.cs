/*
 * Holds the required level setting for the old-players gift.
 */
using System;

namespace GameLogic
{
  public class OldPlayersGiftParams
  {
    public OldPlayersGiftOptionsParam Options;
  }

  [Serializable]
  public class OldPlayersGiftOptionsParam
  {
    public int RequiredLevel;
  }
}
