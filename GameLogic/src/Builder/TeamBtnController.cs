/*
 * Button bar for the Team builder type: the first button auto-fills the open tab and the second
 * saves the formation to the team state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Builder
{
    public class TeamBtnController : BaseBtnController
    {
        public TeamBtnController(TeamBuilder builder, WindowButton first, WindowButton second,
            BuilderButtonsSoundData soundsData)
            : base(builder, first, second, soundsData)
        {
            _firstBtnBhvr = new Best11ActionBehaviour(_teamBuilder, _btnFirst, soundsData);
            _secondBtnBhvr = new SaveFormationAction(_teamBuilder, _btnSecond, soundsData);
        }
    }
}
