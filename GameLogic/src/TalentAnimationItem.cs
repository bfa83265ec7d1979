/*
 * Draws a talent value across the star images. Stars fill in rounds, each round raising the colour
 * level; a star uses "star_<level>.png", level 0 uses star_01 dimmed to BLACK_STAR_ALPHA_VALUE,
 * and a star's animation object shows only above level 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Selravex.UI;

public class TalentAnimationItem : MonoBehaviour
{
    private const float BLACK_STAR_ALPHA_VALUE = 0.3529412f;

    public int Talent
    {
        set
        {
            // With 5 stars and value 7: starsWithColor is 2 and starColorLvl is 6/5 + 1 = 2, so
            // stars 0–1 get level 2 and stars 2–4 level 1. Value 5 gives 5 coloured stars, all at
            // level 1. Value 0 gives level 1 with no coloured stars, so every star is at level 0
            // and dimmed.
            int starsWithColor = value % _talentStars.Length;
            if (starsWithColor == 0 && value > 0)
            {
                starsWithColor = _talentStars.Length;
            }

            int starColorLvl = (value - 1) / _talentStars.Length + 1;
            for (int i = 0; i < _talentStars.Length; i++)
            {
                int starLvl = i < starsWithColor ? starColorLvl : starColorLvl - 1;
                if (starLvl == 0)
                {
                    SetSprite(_talentStars[i], "star_01.png", BLACK_STAR_ALPHA_VALUE);
                }
                else
                {
                    SetSprite(_talentStars[i], "star_" + starLvl + ".png");
                }
                _animationItems[i].gameObject.SetActive(starLvl > 1);
            }
        }
    }

    [SerializeField]
    private SelravexUIImage[] _talentStars;
    [SerializeField]
    private GameObject[] _animationItems;

    /// <summary>
    /// Each star image is expected to carry a CanvasGroup, whose alpha sets the dimming.
    /// </summary>
    private static void SetSprite(SelravexUIImage image, string spriteName, float alpha = 1f)
    {
        image.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.TalentsFolder, spriteName);
        image.GetComponent<CanvasGroup>().alpha = alpha;
    }
}
