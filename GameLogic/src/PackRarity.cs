/*
 * Shows a number of rarity images that depends on the rarity and applies that rarity's color style
 * to all of them.
 */
using UnityEngine;

public class PackRarity : MonoBehaviour
{
  [SerializeField] private UIColorStyle[] _rarityImages;

  public void SetRarity(int rarity)
  {
    // Rarity 3 shows one image; any other rarity shows rarity + 1, e.g. rarity 2 shows three.
    var num = rarity == 3 ? 1 : rarity + 1;
    for (var index = 0; index < _rarityImages.Length; index++)
      _rarityImages[index].gameObject.SetActive(index < num);
    foreach (var rarityImage in _rarityImages)
      rarityImage.UpdateStyle(rarity);
  }
}
