/*
 * Applies a kicker's look and a shirt to a skinned 3D player model. Race selects a blend shape and
 * a skin material, a head part picks the hair prefab, and rarity tints the boots. The shirt type
 * and three palette indices set the mask texture and colours on material slot 0. UpdateAppearence
 * also sets the race shape, while UpdateAppearenceInMatch skips that step.
 */
using GameLogic;
using selrizo;
using UnityEngine;

public class PlayerRenderer : MonoBehaviour
{
    /// <summary>
    /// Number of race blend shapes on the mesh; UpdateRace puts at most one of them at full weight.
    /// </summary>
    private const int BLEND_SHAPES_TOTAL = 4;
    private const int BLEND_SHAPE_MAX_VALUE = 100;
    private const int BLEND_SHAPE_MIN_VALUE = 0;
    /// <summary>
    /// Index into Kicker.HeadParts that holds the hair style number.
    /// </summary>
    private const int HAIR_PART_INDEX = 4;

    [SerializeField]
    private Transform _hairHolder;
    [SerializeField]
    private SkinnedMeshRenderer _renderer;

    public void UpdateAppearenceInMatch(Kicker kicker)
    {
        UpdateSkin(kicker);
        UpdateHair(kicker);
        SetCustomShoesColor(kicker);
    }

    public void UpdateAppearence(Kicker kicker)
    {
        UpdateRace(kicker);
        UpdateSkin(kicker);
        UpdateHair(kicker);
        SetCustomShoesColor(kicker);
    }

    public void UpdateTshirt(Tshirt tshirt, ColorStyle style)
    {
        SetTshirtTexture(tshirt.Type);
        // Each shirt colour is an index into the given ColorStyle palette, not a colour itself.
        SetTshirtPrimaryColor(style.GetColorByIndex(tshirt.PrimaryColor));
        SetTshirtSecondaryColor(style.GetColorByIndex(tshirt.SecondaryColor));
        SetTshirtTernaryColor(style.GetColorByIndex(tshirt.TernaryColor));
    }

    public void SetTshirtTexture(int type)
    {
        // The shirt type picks a mask texture by a two-digit name, so type 3 loads mask_03.png.
        _renderer.materials[0].SetTexture("_Masks", Game.AssetsManager.GetResource<Texture>(ResourceNames.Player3DMasks, string.Format("mask_{0:00}.png", type)));
    }

    public void SetTshirtPrimaryColor(Color color)
    {
        SetTshirtColor("_Color_1", color);
    }

    public void SetTshirtSecondaryColor(Color color)
    {
        SetTshirtColor("_Color_2", color);
    }

    public void SetTshirtTernaryColor(Color color)
    {
        SetTshirtColor("_Color_3", color);
    }

    private void UpdateRace(Kicker kicker)
    {
        // Race values start at 1: race 2 gives index 1, so shape 1 gets weight 100 and the other
        // three get 0. A race of 0 logs an error and leaves the weights unchanged.
        int index = (int)kicker.Race - 1;
        if (index > -1)
        {
            for (int i = 0; i < BLEND_SHAPES_TOTAL; i++)
            {
                _renderer.SetBlendShapeWeight(i, i == index ? BLEND_SHAPE_MAX_VALUE : BLEND_SHAPE_MIN_VALUE);
            }
        }
        else
        {
            Debug.LogError("Undefined blend shape index [" + index + "]");
        }
    }

    private void UpdateSkin(Kicker kicker)
    {
        string id = string.Format("player_skin_{0}.mat", (int)kicker.Race);
        Material material = Game.AssetsManager.GetResource<Material>(ResourceNames.InterfacePlayerSkin, id);
        if (material)
        {
            // Renderer.materials returns a copy, so slot 1 is changed on the copy and the array is
            // assigned back.
            Material[] materials = _renderer.materials;
            materials[1] = material;
            _renderer.materials = materials;
        }
        else
        {
            Debug.LogError("Failed to load [" + id + "]");
        }
    }

    private void UpdateHair(Kicker kicker)
    {
        // Hair style 7 loads hair_07.prefab; the existing hair children are destroyed only when
        // the new prefab was found.
        string id = string.Format("hair_{0:00}.prefab", kicker.HeadParts[HAIR_PART_INDEX]);
        GameObject hairPrefab = Game.AssetsManager.GetResource<GameObject>(ResourceNames.InterfacePlayerHair, id);
        if (hairPrefab)
        {
            foreach (Transform hairTransform in _hairHolder)
            {
                Destroy(hairTransform.gameObject);
            }
            Instantiate(hairPrefab, _hairHolder);
        }
        else
        {
            Debug.LogError("Failed to load [" + id + "]");
        }
    }

    private void SetCustomShoesColor(Kicker kicker)
    {
        SetTshirtColor("_Color_shoes", Utils.GetBootsColorByRarity(kicker.Rarity));
    }

    private void SetTshirtColor(string colorName, Color color)
    {
        // The shirt colours and the boot colour are all set as named properties of material slot
        // 0.
        _renderer.materials[0].SetColor(colorName, color);
    }
}
