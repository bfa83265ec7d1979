/// <summary>
/// Ten effect keys from VictoryGlow = 0 to VictoryLight = 9, mixed across outcomes; only Victory
/// has a Light key.
/// </summary>
public enum RewardScreenStyle
{
        VictoryGlow,
        DefeatGlow,
        DefeatAlphaGradient,
        VictoryAlphaGradient,
        DrawGlow,
        DrawAlphaGradient,
        VictoryShadow,
        DefeatShadow,
        DrawShadow,
        VictoryLight
}
