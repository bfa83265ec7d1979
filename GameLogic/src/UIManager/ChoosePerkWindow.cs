/*
 * Popup that offers a player's pending master class perks on up to three cards and previews the
 * chosen one among the player's perk slots. When the right button is clicked, it sends the master
 * class completion request with the chosen perk. Cards may be locked depending on the bonus of the
 * building that grants ChoicePerkCount. Init fills the cards and slots before selecting the middle
 * card, since the preview looks up slots by perk type.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using GameLogic;
using Library11x11;
using UIManager;
using UnityEngine;
using Selravex.Minigames.Utils;

using selrizo;
using Building = GameLogic.Building;

namespace UIManager
{
public class ChoosePerkWindow : PopupDialogWindow
{
    [SerializeField] private List<PerkCard> _perkCards = new List<PerkCard>();
    [SerializeField] private List<Perk> _perks = new List<Perk>();
    private Player _player;
    private PerkCard _selectedPerkCard;
    private Perk _lastPerk;

    protected override void Start()
    {
        base.Start();
        foreach (PerkCard perkCard in _perkCards)
        {
            perkCard.OnSelected += PerkOnSelected;
        }
    }

    public void Init(Player player)
    {
        _player = player;
        
        FillPerkCards();
        FillPerks();

        // The middle card is always preselected, which matches SetSelectedPerk, since that keeps
        // card 1 in every layout with at least one perk.
        PerkOnSelected(_perkCards[1]);
        RightButton.ButtonEnabled = true;
    }

    public override void RightButtonClick()
    {
        // Disabled at once so repeated clicks do not send the request twice.
        RightButton.ButtonEnabled = false;
        Library11x11.Pair<Library11x11.Perk, int> perk = _player.MasterClassPerks.Find(p => p.First == _selectedPerkCard.PerkType);
        Game.ServerEventSystem.Request(ServerEvent.McComplete,
            Game.ServerEventSystem.Protocol.MasterClassCompleteRequest(_player, perk));
        base.RightButtonClick();
    }

    protected override void BeginClosing()
    {
        base.BeginClosing();
        foreach (PerkCard perkCard in _perkCards)
        {
            perkCard.HideIfNeeds();
        }
    }

    private void FillPerkCards()
    {
        // At most three cards are shown; with no offered perks, SetSelectedPerk returns an empty
        // list and the loop does nothing.
        int count = Mathf.Clamp(_player.MasterClassPerks.Count, 0, 3);
        List<PerkCard> PerkForInit = SetSelectedPerk(count);
        
        Building building = Game.State.BuildingsManager.GetBuildingByBonus(BuildingBonusType.ChoicePerkCount);
        // The bonus value of the ChoicePerkCount building's current upgrade decides which offered perks
        // are locked.
        int level = building.GetCurrentLevelUpgrade().GetBuildingBonusValue(BuildingBonusType.ChoicePerkCount);

        for (int i = 0; i < count; i++)
        {
            PerkCard perkCard = PerkForInit[i];
            perkCard.gameObject.SetActive(true);
            perkCard.PerkType = _player.MasterClassPerks[i].First;
            // Index i counts the returned cards, not _perkCards. With three perks, level 1 locks i
            // 0 and i 2 (i 2 with level 2), level 2 locks only i 2, and level 3 locks none. With
            // two perks at level 1, i 1 is locked with level 1 and i 0 stays open.
            if ((i == 0 && level <= 1 && _player.MasterClassPerks.Count == 3)           //если первая карточка
               || (i == 1 && level <= 1 && _player.MasterClassPerks.Count == 2)          //если вторая карточка
               || (i == 2 && level < 3))                                    //если третья карточка
            {
                int lev = (level <= 1 && i == 2) ? 2 : level;
                perkCard.SetLock(building, lev);
            }
            else
            {
                perkCard.SetPerk(_player.MasterClassPerks[i].Second, _player.MasterClassPerks[i].First);
                perkCard.CalcProBonuseDelta(_player);
            }
        }
    }

    private void FillPerks()
    {
        // Slots fill in three ranges; for example, 2 perks, MaxPerksCount 4 and 6 slots give slots
        // 0–1 showing perks, 2–3 empty and 4–5 hidden. The third loop starts at the larger of the
        // two counts, so owned perks stay visible even when their count exceeds MaxPerksCount.
        for (int i = 0; i < _player.Perks.Count; i++)
        {
            _perks[i].IconState = Perk.PerkIconState.Perk;
            int perkLevel = _player.Perks[i].Second;
            _perks[i].SetPerkBackgroundColor(perkLevel);
            Library11x11.Perk perk = _player.Perks[i].First;
            _perks[i].SetPerkTypeAndImage(perk);
        }
        for (int i = _player.Perks.Count; i < _player.MaxPerksCount; i++)
        {
            _perks[i].IconState = Perk.PerkIconState.None;
        }
        for (int i = System.Math.Max(_player.MaxPerksCount, _player.Perks.Count); i < _perks.Count; i++)
        {
            _perks[i].IconState = Perk.PerkIconState.Hide;
        }
    }

    private void PerkOnSelected(PerkCard pCard)
    {
        _selectedPerkCard = pCard;
        // The previous preview is reset first so only one slot shows a preview at a time.
        if (_lastPerk)
        {
            _lastPerk.Reset();
        }

        Perk perk = FindOrGetEmpty(pCard.PerkType);
        perk.Preview(pCard);
        _lastPerk = perk;
    }

    private Perk FindOrGetEmpty(Library11x11.Perk perkType)
    {
        Perk perk = _perks.Find(p => p.IconState == Perk.PerkIconState.Perk && p.PerkType == perkType);
        // A perk the player already has is previewed in its own slot; otherwise the first empty
        // slot is used, and First requires at least one such slot.
        if (perk == null) perk = _perks.First(p => p.IconState == Perk.PerkIconState.None);
        return perk;
    }

    private List<PerkCard> SetSelectedPerk(int count)
    {
        List<PerkCard> list = new List<PerkCard>();
        {
            _perkCards[0].InitSelect(false);
            _perkCards[1].InitSelect(true);
            _perkCards[2].InitSelect(false);

            _selectedPerkCard = _perkCards[1];
            // With two perks the left card is hidden and cards 1 and 2 are used; with one perk
            // only the middle card remains.
            if (count == 3)
            {
                list = _perkCards;
            }
            else if (count == 2)
            {
                _perkCards[0].gameObject.SetActive(false);
                list.Add(_perkCards[1]);
                list.Add(_perkCards[2]);
            }
            else if (count == 1)
            {
                _perkCards[0].gameObject.SetActive(false);
                list.Add(_perkCards[1]);
                _perkCards[2].gameObject.SetActive(false);
            }
        }
        return list;
    }
}
}
