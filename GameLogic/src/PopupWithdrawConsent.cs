/// <summary>
/// Dialog about withdrawing the consent given to the terms of use; its texts and buttons are the
/// prefab's.
/// </summary>
public class PopupWithdrawConsent : UIManager.PopupDialogWindow
{
}
