/*
 * Button bar used at half time: a reset button comes first and a match start button second, with
 * the timed start used in PvP tournaments. UpdateBehaviours builds fresh behaviours on each call,
 * reading the match type each time, and then refreshes both button states.
 */
using GameLogic;

namespace Builder
{
    public class HalfTimeBtnController : BaseBtnController
    {
        public HalfTimeBtnController(TeamBuilder builder, WindowButton first, WindowButton second,
            BuilderButtonsSoundData soundsData)
            : base(builder, first, second, soundsData)
        {
            UpdateBehaviours();
        }

        public override void UpdateBehaviours()
        {
            _firstBtnBhvr = new CancelChangesBehaviour(_teamBuilder, _btnFirst, _soundsData);
            if (Game.State.Match.Type == MatchType.PvPTournament)
            {
                _secondBtnBhvr = new StartMatchTimerBehaviour(_teamBuilder, _btnSecond, _soundsData);
            }
            else
            {
                _secondBtnBhvr = new StartMatchBehaviour(_teamBuilder, _btnSecond, _soundsData);
            }
            UpdateBtnState();
        }
    }
}
