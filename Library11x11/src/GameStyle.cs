namespace Library11x11
{
    /// <summary>
    /// Стиль игры команды; значения те же, что у стиля в тактике клиента.
    /// </summary>
    public enum GameStyle
    {
        TECH = 500,
        COMBO = 600,
        SHOOT = 700
    }
}
