namespace Library11x11
{
    /// <summary>
    /// Стиль паса команды; значения те же, что у стиля паса в тактике клиента.
    /// </summary>
    public enum PassStyle
    {
        SHORT = 200,
        MID = 300,
        LONG = 400
    }
}
