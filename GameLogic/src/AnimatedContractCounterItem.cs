/*
 * Animates a contract counter label from the amount held before a reward to the amount after it.
 * Init must run first: it colours both labels by the rarity tied to the contract type, writes the
 * starting value and the cap, and stores the target. CounterUpdate then plays a DOTween sequence
 * that pops the value label and counts up to that target. Init kills any running sequence, so a
 * late count cannot overwrite the new start value.
 */
using DG.Tweening;
using selrizo;
using Selravex.UI;
using UnityEngine;

public class AnimatedContractCounterItem : MonoBehaviour
{
    [SerializeField] private SelravexUIText _contractsCapText;
    [SerializeField] private SelravexUIText _contractsValueText;
    [SerializeField] private UIColorStyle _contractsValueTextStyle;
    [SerializeField] private UIColorStyle _contractsCapTextStyle;
    [SerializeField] private string _textSeparator = "/";
    private Sequence _sequence;
    private long _currentContractsValue;
    private int _valueCap;
    private long _endValue;
    private ResourceType _contractResType;

    private float _counterUpdatingAlpha = 1.0f;
    private float _counterAnimationDuration = 0.8f;
    private float _counterTransformAnimationDuration = 0.4f;
    private float _counterUpscale = 1.2f;

    public void Init(ResourceUpdate res)
    {
        Init(res.Type, res.Delta, res.ActualAmount);
    }
    
    public void Init(ResourceType contractResType, long delta, long actualAmount)
    {
        _sequence?.Kill();
        
        _contractResType = contractResType;
        
        var rate = Game.Parameters.PlayersProgress.GetPlayerRarityByContractType(_contractResType);
        int colorId = rate.Id;
        _contractsValueTextStyle.UpdateStyle(colorId);
        _contractsCapTextStyle.UpdateStyle(colorId);
        
        // Starts from the amount before the reward. With actualAmount 15 and delta 5 the label
        // shows 10, and _endValue keeps 15 for CounterUpdate.
        _currentContractsValue = (int) (actualAmount - delta);
        _valueCap = Game.Parameters.PacksParameters.GetContractCap(_contractResType);
        _contractsValueText.text = _currentContractsValue.ToStringNumber();
        _contractsCapText.text = _textSeparator + _valueCap.ToStringNumber();
        _endValue = actualAmount;
    }

    public void CounterUpdate()
    {
        // Alpha and scale are captured before any tween runs, so the last step can return to them.
        var oldAlpha = _contractsValueText.color.a;
        var oldLocalScale = _contractsValueText.rectTransform.localScale;
        
        _contractsValueText.text = _currentContractsValue.ToStringNumber();
        
        // Fade to alpha 1 and scale to 1.2 take 0.4s while the count runs 0.8s. The Append calls
        // place the restore step after the longest joined tween, so fade and scale return from
        // 0.8s and the sequence ends at 1.2s.
        _sequence = DOTween.Sequence();
        _sequence.Append(_contractsValueText.DOFade(_counterUpdatingAlpha, _counterTransformAnimationDuration));
        _sequence.Join(_contractsValueText.rectTransform.DOScale(new Vector3(_counterUpscale, _counterUpscale, 1), _counterTransformAnimationDuration));
        _sequence.Join(DOTween.To(() => _currentContractsValue, x => {
                _currentContractsValue = x;
                _contractsValueText.text = _currentContractsValue.ToStringNumber();
            }, _endValue, _counterAnimationDuration)
            .SetEase(Ease.Linear));
        _sequence.Append(_contractsValueText.DOFade(oldAlpha, _counterTransformAnimationDuration));
        _sequence.Join(_contractsValueText.rectTransform.DOScale(oldLocalScale, _counterTransformAnimationDuration));
        _sequence.Play();
    }
}
