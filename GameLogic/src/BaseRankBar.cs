/*
 * Shows a rank progress bar made of a rank label, a "current / max" score text and a fill image.
 * Start calls OnValueChange, which asks the virtual UpdateData for fresh values and then copies
 * them into the UI. Subclasses override UpdateData and register OnValueChange for their own change
 * event.
 */
using UnityEngine;
using UnityEngine.UI;
using Selravex.UI;

public class BaseRankBar : MonoBehaviour
{
    [SerializeField] private SelravexUIImage _bar;
    [SerializeField] private SelravexUIText _rankLabel;
    [SerializeField] private SelravexUIText _rankScoresLabel;

    protected long _maxValue;
    protected long _currentValue;
    protected float _progress;
    protected string _currentRankValue;
    protected string _currentRankAlias;

    protected virtual void Start()
    {
        OnValueChange();
    }

    protected virtual void UpdateData()
    {
        _currentValue = Game.State.ManagerRank.Points;
        _maxValue = Game.State.ManagerRank.PointsEndValue;
        _progress = Game.State.ManagerRank.Progress;
        _currentRankAlias = Game.State.ManagerRank.CurrentRankAlias;
    }

    /// <summary>
    /// The optional args parameter lets this same method serve as an event listener and as a plain
    /// call from Start.
    /// </summary>
    protected void OnValueChange(ExtentionBehaviour.CallEventArgs args = null)
    {
        UpdateData();
        UpdateUI();
    }

    private void UpdateUI()
    {
        // When an alias is set, it is shown through Alias. Otherwise the plain _currentRankValue
        // text is used, as the level and VIP bars do.
        if (string.IsNullOrEmpty(_currentRankAlias))
        {
            _rankLabel.text = _currentRankValue;
        }
        else
        {
            _rankLabel.Alias = _currentRankAlias;
        }

        _rankScoresLabel.text = _currentValue + " / " + _maxValue;
        _bar.fillAmount = _progress;
    }
}
