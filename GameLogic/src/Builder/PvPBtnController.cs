/*
 * Before-match bar for PvP tournament matches: the first button auto-fills the open tab and the
 * second starts the match through the timer behaviour.
 */
namespace Builder
{
    public class PvPBtnController : BaseBtnController
    {
        public PvPBtnController(TeamBuilder builder, WindowButton first, WindowButton second,
            BuilderButtonsSoundData soundsData)
            : base(builder, first, second, soundsData)
        {
            _firstBtnBhvr = new Best11ActionBehaviour(_teamBuilder, _btnFirst, _soundsData);
            _secondBtnBhvr = new StartMatchTimerBehaviour(_teamBuilder, _btnSecond, _soundsData);
        }
    }
}
