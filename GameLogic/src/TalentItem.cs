using Selravex.UI;
using UnityEngine;

/// <summary>
/// Shows a talent value as a row of stars; each time the whole row fills, the stars move up one
/// colour level.
/// </summary>
public class TalentItem : MonoBehaviour
{
    private const float BLACK_STAR_ALPHA_VALUE = 0.3529412f;

    [SerializeField]
    private SelravexUIImage[] _talentStars = new SelravexUIImage[0];

    private int _talent;

    public int Talent
    {
        get { return _talent; }
        set
        {
            _talent = value;
            if (_talentStars.Length == 0)
            {
                return;
            }

            // With 5 stars, talent 7 gives 2 stars at level 2 and 3 at level 1.
            int starsWithColor = value % _talentStars.Length;
            if (starsWithColor == 0 && value > 0)
            {
                starsWithColor = _talentStars.Length;
            }

            int starColorLvl = (value - 1) / _talentStars.Length + 1;
            for (int i = 0; i < _talentStars.Length; i++)
            {
                int starLvl = i < starsWithColor ? starColorLvl : starColorLvl - 1;
                // Level 0 stars are the dimmed black ones.
                if (starLvl <= 0)
                {
                    SetSprite(_talentStars[i], "star_01.png", BLACK_STAR_ALPHA_VALUE);
                }
                else
                {
                    SetSprite(_talentStars[i], "star_" + starLvl + ".png", 1f);
                }
            }
        }
    }

    private static void SetSprite(SelravexUIImage image, string spriteName, float alpha)
    {
        image.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.TalentsFolder, spriteName);
        Color color = image.color;
        color.a = alpha;
        image.color = color;
    }
}
