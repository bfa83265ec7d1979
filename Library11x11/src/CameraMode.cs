namespace Library11x11
{
    /// <summary>
    /// Режим камеры визуализации в кадре; генератор всегда следит за мячом.
    /// </summary>
    public enum CameraMode
    {
        BALL,
        Zoom,
        Referee,
        Direct,
        Stand
    }
}
