/*
 * Holds the serialized separator, background, flag image, label and button of one country row, and
 * a public CountryId that GenerateTeamWindow sets for each row it adds to the drop-down.
 */
using Selravex.UI;
using UnityEngine;

public class CountryItem : MonoBehaviour
{
    /// <summary>
    /// Assigned by the code that builds each row and read back when the row is clicked; this
    /// component never sets it.
    /// </summary>
    public int CountryId;

    [SerializeField]
    private SelravexUIImage _separator;
    public SelravexUIImage Separator => _separator;

    [SerializeField]
    private SelravexUIImage _background;
    public SelravexUIImage Background
    {
        get
        {
            return _background;
        }
    }

    [SerializeField]
    private SelravexUIImage _image;
    public SelravexUIImage Image
    {
        get
        {
            return _image;
        }
    }

    [SerializeField]
    private SelravexUIText _text;
    public SelravexUIText Text
    {
        get
        {
            return _text;
        }
    }

    [SerializeField]
    private SelravexUIButton _button;
    public SelravexUIButton Button
    {
        get
        {
            return _button;
        }
    }
}
