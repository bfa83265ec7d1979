/*
 * Holds the inspector-assigned references that PlayerProfileWindow and its subclasses use, grouped
 * by the profile variant that needs them, and creates the 3D player model at startup.
 */
using Selravex.UI;
using Tooltips;
using UnityEngine;
using UnityEngine.UI;

public class PlayerProfileWindowData : MonoBehaviour
{
	public InjuryInfo InjuryInfo;

    public FlagItem FlagItem;
    public SelravexUIText NameText;
    public SelravexUIText PlayerNumberSign;
    public SelravexUIInput PlayerNumberInput;
    public PlayerProfileTrainingPanel TrainingPanel;

    public ObjectRotation FootballerRotator;

    public DialogSoundPlayer DialogSoundPlayer;
	
	public ColorStyle ShirtStyle;

	[Header("Change player buttons")]
	public SelravexUIButton PrevButton;
	public SelravexUIButton NextButton;

	[Header("Team specific")]
	public SelravexUIButton SetNumberButton;

	[Header("Train and MC Tabs")]
    public SelravexUIButton TrainingButton;
    public SelravexUIText TrainingButtonText;
    public UIColorStyle TrainingButtonTextStyle;

    public SelravexUIButton MasterClassButton;
    public SelravexUIText MasterClassButtonText;
    public UIColorStyle MasterClassButtonTextStyle;
	public MasterClassUI MasterClassPanel;

	[Header("Buy player specific")]
    public PlayerProfileTransferBottom TransferPanel;

	[Header("Sell player specific")]
	public WindowButton SellButton;

    /// <summary>
    /// Parent under which Awake spawns the interface player model.
    /// </summary>
    public Transform PlayerHolder;
    /// <summary>
    /// Created at runtime in Awake, so it is kept out of serialization.
    /// </summary>
    [System.NonSerialized]
    public PlayerRenderer Renderer;

    private void Awake()
    {
        // Instantiates the player prefab under PlayerHolder and zeroes its local position so the
        // model sits at the holder's origin.
        Renderer = Game.AssetsManager.AddObject<PlayerRenderer>(PrefabNames.InterfacePlayer, PlayerHolder);
        Renderer.transform.localPosition = Vector3.zero;
    }
}
