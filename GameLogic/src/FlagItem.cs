using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Country flag image; FlagID is the country id that names the flag sprite.
/// </summary>
public class FlagItem : MonoBehaviour
{
    [SerializeField]
    private Image _image;

    private int _flagID;

    public int FlagID
    {
        get { return _flagID; }
        set
        {
            _flagID = value;
            _image.sprite = GameLogic.Utils.GetFlagSprite(value);
        }
    }
}
