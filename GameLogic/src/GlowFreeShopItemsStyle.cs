public enum GlowFreeShopItemsStyle
{
    /// <summary>
    /// Four free shop item glow styles, valued 0 to 3 in declared order, ending with Promocode.
    /// </summary>
    YoutubeTapjoy,
    VKFacebook,
    TelegramTwitter,
    Promocode
}
