/*
 * Before-match bar for matches that are not PvP tournaments: the first button auto-fills the open
 * tab and the second starts the match.
 */
namespace Builder
{
    public class PvEBtnController : BaseBtnController
    {
        public PvEBtnController(TeamBuilder builder, WindowButton first, WindowButton second,
            BuilderButtonsSoundData soundsData)
            : base(builder, first, second, soundsData)
        {
            _firstBtnBhvr = new Best11ActionBehaviour(_teamBuilder, _btnFirst, _soundsData);
            _secondBtnBhvr = new StartMatchBehaviour(_teamBuilder, _btnSecond, _soundsData);
        }
    }
}
