/*
 * Fills a match-event plate for a substitution: the position, full name and bonus-inclusive level
 * of each of the two players go to that player's own name label, level label and position item.
 */
using Library11x11;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class SubstitutionEventPlate : MatchEventPlate
{
    [SerializeField]
    private SelravexUIText _outNameLabel;

    [SerializeField]
    private SelravexUIText _outLevelLabel;

    [SerializeField]
    private PositionItem _outPosition;

    [SerializeField]
    private SelravexUIText _inNameLabel;

    [SerializeField]
    private SelravexUIText _inLevelLabel;

    [SerializeField]
    private PositionItem _inPosition;

    /// <summary>
    /// Does nothing unless the event carries substitution params. Footballer is the player going
    /// off and Substitute the one coming on.
    /// </summary>
    public override void Init(GameEvent gameEvent)
    {
        SubstitutionEventParams prms = gameEvent.GameEventParams as SubstitutionEventParams;
        if (prms != null)
        {
            // Both casts run before any widget is written, so a player that is not a
            // GameLogic.Player throws and leaves the whole plate as it was, not half filled.
            var pOut = (GameLogic.Player)prms.Footballer;
            var pIn = (GameLogic.Player)prms.Substitute;

            _outPosition.Position = pOut.Position;
            _outNameLabel.text = pOut.FullName;
            _outLevelLabel.text = pOut.LevelWithBonuses.ToString();

            _inPosition.Position = pIn.Position;
            _inNameLabel.text = pIn.FullName;
            _inLevelLabel.text = pIn.LevelWithBonuses.ToString();
        }
    }
}
