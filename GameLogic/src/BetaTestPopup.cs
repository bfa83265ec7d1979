/*
 * Popup that enables one of three layouts based on the current language and shows compensation
 * text only for old users. Its buttons open the Telegram, VK and Facebook pages from the internal
 * settings paths, or the Helpshift FAQ.
 */
using GameLogic;
using Selravex;
using UIManager;
using UnityEngine;

public class BetaTestPopup : BasePopupWindow
{
    [SerializeField]
    private GameObject _russianLayout = default;
    [SerializeField]
    private GameObject _chinaLayout = default;
    [SerializeField]
    private GameObject _englishLayout = default;
    [SerializeField]
    private GameObject _compensationText = default;
    
    protected override void Awake()
    {
        base.Awake();

        // Russian, Belarusian and Ukrainian share the Russian layout, and the three Chinese
        // language values share the China layout. Any other language falls back to English.
        switch (Localization.Language)
        {
            case SystemLanguage.Russian:
            case SystemLanguage.Belarusian:
            case SystemLanguage.Ukrainian:
                SetLayoutEnabled(russian: true);
                break;

            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.ChineseTraditional:
                SetLayoutEnabled(china: true);
                break;

            default:
                SetLayoutEnabled(english: true);
                break;
        }

        _compensationText.SetActive(Game.State.OldUserGiftManager.IsOldUser);
    }

    /// <summary>
    /// Every flag defaults to false, so each call in Awake turns on exactly one layout and turns
    /// off the other two.
    /// </summary>
    private void SetLayoutEnabled(bool russian = false, bool china = false, bool english = false)
    {
        _russianLayout.SetActive(russian);
        _chinaLayout.SetActive(china);
        _englishLayout.SetActive(english);
    }

    public void OnTelegramClick()
    {
        SelravexUtils.OpenURL(Game.InternalSettings.Paths.Telegram);
    }

    public void OnVKClick()
    {
        SelravexUtils.OpenURL(Game.InternalSettings.Paths.PageVK);
    }

    public void OnFacebookClick()
    {
        SelravexUtils.OpenURL(Game.InternalSettings.Paths.PageFB);
    }

    public void OpenHelpShift()
    {
        HelpshiftHandler.ShowFAQ();
    }
}
