/*
 * Shows one perk badge and poses its animation at a normalized time given by the caller, so the
 * animation is scrubbed rather than played. The icon is loaded from the perk's first value only
 * when that value changes. The background colour follows the second value.
 */
using DG.Tweening;
using GameLogic;
using Library11x11;
using UnityEngine;

public class PerkInMatch : MonoBehaviour
{
    [SerializeField] private Transform _transform;
    [SerializeField] private Animator _anim;
    [SerializeField] private SpriteRenderer _back;
    [SerializeField] private SpriteRenderer _icon;
    [SerializeField] private ColorStyle _style;

    private Pair<Perk, int> _perk;

    public void UpdateAnimation(Vector3 pos, GameFrameEvent ev, float normalizedTime)
    {
        _transform.localPosition = pos;

        var data = ev.GetSrcEvent<PerkEvent>().Perk;

        if (_perk == null || data.First != _perk.First)
        {
            _icon.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PerksFolder,  data.First + ".png");
        }

        _perk = data;

        // Values 1 to 3 pick style colours 0 to 2; any other value keeps the previous background
        // colour.
        switch (_perk.Second)
        {
            case 1:
                _back.color = _style.GetColorByIndex(0);
                break;
            case 2:
                _back.color = _style.GetColorByIndex(1);
                break;
            case 3:
                _back.color = _style.GetColorByIndex(2);
                break;
        }

        // Playing layer 0 at normalizedTime and then calling Update(0) applies the pose
        // immediately without advancing time.
        _anim.Play(0, -1, normalizedTime);
        _anim.Update(0);
    }
}
