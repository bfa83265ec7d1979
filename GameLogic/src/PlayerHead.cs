using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Face made of layered parts; part i of the kicker's head parts picks the sprite of layer i, for
/// example part 2 with value 7 loads "2_07.png" from the faces folder.
/// </summary>
public class PlayerHead : MonoBehaviour
{
    [SerializeField]
    private List<Image> _layers = new List<Image>();

    public void Setup(IList<int> headParts)
    {
        for (int i = 0; i < _layers.Count; i++)
        {
            // Layers beyond the kicker's parts are hidden.
            bool hasPart = i < headParts.Count;
            _layers[i].gameObject.SetActive(hasPart);
            if (hasPart)
            {
                _layers[i].sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.Faces,
                    string.Format("{0}_{1:00}.png", i, headParts[i]));
            }
        }
    }
}
