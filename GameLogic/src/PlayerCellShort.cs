/*
 * Fills a compact player card with the player's level, last name, shirt, head parts and a
 * background sprite chosen by the player's rarity.
 */
using GameLogic;
using selrizo;
using UnityEngine;
using UnityEngine.UI;

public class PlayerCellShort : MonoBehaviour
{
    [SerializeField]
    private PlayerLevelItem _lvl;

    [SerializeField]
    private Text _lastName;

    [SerializeField]
    private BaseShirtItem _shirt;

    [SerializeField]
    private PlayerHead _head;

    [SerializeField]
    private Image _bg;

    public void Setup(Player player, Tshirt shirt)
    {
        _lvl.Player = player;
        _lastName.text = player.LastName;
        _shirt.UpdateShirt(shirt);
        _head.Setup(player.Kicker.HeadParts);
        // The file name is built from RarityId, so each rarity needs a matching sprite in the
        // rarities folder; RarityId 3 asks for PlayerRarityAvatar3.png.
        _bg.sprite = Game.AssetsManager.GetResource<Sprite>(
            ResourceNames.PlayerRaritiesBgFolder,
            $"PlayerRarityAvatar{player.RarityId}.png");
    }
}
