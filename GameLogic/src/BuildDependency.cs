/*
 * Fills one row of a building-requirement list. From a required building id and level, it reads
 * that building's parameters and its live state, then switches name, level text, picture, styles,
 * status icon, shade and button between a met and an unmet look.
 */
using UnityEngine;
using UnityEngine.UI;
using Selravex.UI;
using GameLogic;

public class BuildDependency : MonoBehaviour
{
	[SerializeField]
	private UIColorStyle _dependencyStyle;

	[SerializeField]
	private SelravexUIButton _button;

	[SerializeField]    
	private UIColorStyle _statusBgStyle;	

	[SerializeField]
	private SelravexUIImage _statusIcon;

    [SerializeField]
    private GameObject _alreadyBuiltShade;

	[SerializeField]
	private SelravexUIImage _buildingImage;

	[SerializeField]
	private SelravexUIText _buildingName;

	[SerializeField]
	private SelravexUIText _buildingLevel;

	[SerializeField]
	private UIColorStyle _buildingLevelStyle;

	private const ResourceNames INCOMPLETE_ICON = ResourceNames.IconWhiteTriangle;
	private const ResourceNames COMPLETE_ICON = ResourceNames.IconCheckSmall;

	/// <summary>
	/// Set by Init to the first building in BuildingsManager with a matching Id, so read it only
	/// after Init.
	/// </summary>
	private Building _building;
	public Building Building 
	{
		get { return _building; }
	}

	public void Init(IdLevelPair necessaryBuilding)
	{
		BuildingParams necessaryBuildingParams = Game.Parameters.BuildingsParameters.GetById(necessaryBuilding.Id); 

		_building = Game.State.BuildingsManager.Buildings.Find(b => b.Id == necessaryBuilding.Id);
		// The requirement is met once the current level reaches the required one: a requirement of
		// level 3 is met at 3 or 4 and unmet at 2.
		bool isBuilt = _building.Level >= necessaryBuilding.Level;

		_buildingName.Alias = necessaryBuildingParams.Name;
		_buildingLevel.Format(necessaryBuilding.Level);

		// The picture follows the required level, not the current one, so a building named Mill
		// required at level 3 loads Mill_3.png.
		string iconName = necessaryBuildingParams.Name + "_" + necessaryBuilding.Level;
		_buildingImage.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.BuildingImages, iconName + ".png");

		if (isBuilt) {
			_buildingLevelStyle.UpdateStyle((int)UILogic.TextColorSheme.Okay);
			_dependencyStyle.UpdateStyle((int)UILogic.TextColorSheme.Okay);
			_statusBgStyle.UpdateStyle((int)UILogic.TextColorSheme.Negative);
            _statusIcon.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.IconCheckSmall, string.Empty);
            _alreadyBuiltShade.gameObject.SetActive(true);
            // A met requirement is shaded and has its button disabled, while an unmet one keeps
            // the button enabled.
            _button.ButtonEnabled = false;
        } else {
			_buildingLevelStyle.UpdateStyle((int)UILogic.TextColorSheme.Negative);
			_dependencyStyle.UpdateStyle((int)UILogic.TextColorSheme.Negative);
			_statusBgStyle.UpdateStyle((int)UILogic.TextColorSheme.Neutral);
            _statusIcon.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.IconWhiteTriangle, string.Empty);
			_alreadyBuiltShade.gameObject.SetActive(false);
            _button.ButtonEnabled = true;
        }
	}
}
