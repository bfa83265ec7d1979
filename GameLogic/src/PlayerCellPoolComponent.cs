using UnityEngine;

/// <summary>
/// Pool entry of a player cell; curCell is the cell component that is switched on for the list
/// the cell serves.
/// </summary>
public class PlayerCellPoolComponent : MonoBehaviour, IPoolObject<PrefabNames>
{
    private PlayerCell _curCell;

    public PlayerCell curCell
    {
        get
        {
            if (_curCell == null)
            {
                _curCell = GetComponent<PlayerCell>();
            }
            return _curCell;
        }
        set { _curCell = value; }
    }

    public virtual PrefabNames Group
    {
        get { return PrefabNames.PlayerCell; }
    }

    public virtual PlayerCellType CellType
    {
        get { return curCell != null ? curCell.CellType : PlayerCellType.Undefined; }
    }

    public GameObject GObject
    {
        get { return gameObject; }
    }

    /// <summary>
    /// A cell taken from the pool shows no hint until its list asks for it.
    /// </summary>
    public virtual void Create()
    {
        if (curCell != null)
        {
            curCell.HintsEnabled = false;
        }
    }

    /// <summary>
    /// A pooled cell keeps no hint open.
    /// </summary>
    public virtual void BeforePush()
    {
        if (curCell != null)
        {
            curCell.HintsEnabled = false;
        }
    }

    public virtual void FailedPush()
    {
        Destroy(gameObject);
    }
}
