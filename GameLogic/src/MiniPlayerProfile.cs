/// <summary>
/// Three profile states: Basic = 0, LightTrauma = 1 and HardTrauma = 2.
/// </summary>
public enum MiniPlayerProfile
{
    Basic,
    LightTrauma,
    HardTrauma
}
