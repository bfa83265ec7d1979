/*
 * Shows one perk slot. Assigning Perk, a pair of perk and rarity value, sets the background, icon,
 * rarity colour and hint alias; a NONE perk shows the empty-slot look. With _rectDesign every look
 * goes through _style; otherwise the background sprite is swapped and _style only sets the rarity
 * colour. Locked is read from the lock icon, while the base SetLocked just hides the whole item.
 */
using Library11x11;
using Selravex.UI;
using Tooltips;

using UnityEngine;

using Perk = Library11x11.Perk;

public class PerkItem : MonoBehaviour
{
	[SerializeField] private ResourceNames _blockedSound = ResourceNames.NopeSound;

	[SerializeField] protected SelravexUIImage _back;
	[SerializeField] protected SelravexUIImage _icon;
	[SerializeField] protected SelravexUIImage _lockIcon;
	[SerializeField] protected TextHintCreator _hintCreator;

    [SerializeField]
    protected UIColorStyle _style;
	[SerializeField]
	protected bool _rectDesign;

	protected Pair<Perk, int> _perk;

	public virtual Pair<Perk, int> Perk
	{
		get
		{
			return _perk;
		}
		set
		{
			_perk = value;

			_icon.gameObject.SetActive(_perk.First != Library11x11.Perk.NONE);

			if (_perk.First == Library11x11.Perk.NONE)
			{
				if (_rectDesign)
				{
					_style.UpdateStyle((int)StyleTypes.PlayerPerkEmpty);
				}
				else
				{
					_back.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.EmptyPerkBg);
				}
				if (_hintCreator != null)
				{
					_hintCreator.Data.Alias = "hint_empty_perk_slot";
				}
			}
			else
			{
				if (!_rectDesign)
				{
					_back.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PerkBg);
				}
				
				// The icon is loaded from the perks folder by the perk enum's name plus ".png",
				// and the hint alias uses the same name.
				_icon.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PerksFolder, _perk.First + ".png");

				// A rarity other than bronze, silver or gold leaves the previous style in place.
				switch (_perk.Second)
				{
					case (int)PerkRarity.Bronze:
						_style.UpdateStyle((int)StyleTypes.PlayerPerkBronze);
						break;
					case (int)PerkRarity.Silver:
						_style.UpdateStyle((int)StyleTypes.PlayerPerkSilver);
						break;
					case (int)PerkRarity.Gold:
						_style.UpdateStyle((int)StyleTypes.PlayerPerkGold);
						break;
				}

				if (_hintCreator != null)
				{
					_hintCreator.Data.Alias = "hint_sp_ab_" + _perk.First;
				}
			}
		}
	}

	public virtual bool Locked
	{
		get
		{
			return _lockIcon != null && _lockIcon.IsActive();
		}
	}

	public TextHintCreator HintCreator
	{
		get
		{
			return _hintCreator;
		}
	}

	public virtual void SetLocked(int perkIndex, bool locked)
	{
		gameObject.SetActive(!locked);
	}

	/// <summary>
	/// Only locked slots react to a click, and they play the blocked sound.
	/// </summary>
	public void OnClick()
	{
		if (Locked)
		{
			Game.SoundManager.PlaySound(_blockedSound, gameObject);
		}
	}
}
