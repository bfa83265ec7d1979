/*
 * Master class panel for position training: it shows the player's main and combination positions
 * and, when the class is completed, opens the position-choosing window for the player. Goalkeepers
 * get a blocked label instead of a start button.
 */
using GameLogic;
using Library11x11;
using selrizo;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public sealed class PositionMCPanel : MCPanel 
{
    [SerializeField]
    private SelravexUIImage _positionsBg;
    [SerializeField]
    private PositionItem _mainPosition;
    [SerializeField]
    private PositionItem _combinationPosition;

    protected override MasterClassType McType
    {
        get { return MasterClassType.PositionTraining; }
    }

    public override void CompleteMc()
    {
        UIManager.ChoosePositionWindow window = Game.WindowsManager.OpenWindow<UIManager.ChoosePositionWindow>(PrefabNames.ChoosePositionWinow);
        window.Init(_player);
    }

    protected override void UpdateUI()
    {
        _mainPosition.Position = _player.Position;
        _combinationPosition.Position = _player.CombinationPosition;

        // For a goalkeeper the positions background is hidden and the main position is centred
        // with pivot x 0.5; other players use pivot x 1.
        _positionsBg.gameObject.SetActive(_player.Position != global::Library11x11.Positions.GK);
        var rectTransform = _mainPosition.transform as RectTransform;
        rectTransform.pivot = new Vector2(_player.Position != global::Library11x11.Positions.GK ? 1 : 0.5f, 0.5f);

        if (_player.Position == global::Library11x11.Positions.GK)
        {
            _blockLabel.Alias = "position_mc_disabled_for_gk";
            // _blockLabelTextStyle may be unassigned, so it is styled only when present.
            if (_blockLabelTextStyle != null)
            {
                _blockLabelTextStyle.UpdateStyle(0);
            }

            _startButton.gameObject.SetActive(false);
            _blockLabel.gameObject.SetActive(true);
        }
    }
}
