using selrizo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Icon of a contract resource; setting ResourceType shows that contract's icon.
/// </summary>
public class ContractResIcon : MonoBehaviour
{
    [SerializeField]
    private Image _icon;

    private ResourceType _resourceType;

    public ResourceType ResourceType
    {
        get { return _resourceType; }
        set
        {
            _resourceType = value;
            _icon.sprite = GameLogic.Utils.GetResourceIconNormal(value);
        }
    }
}
