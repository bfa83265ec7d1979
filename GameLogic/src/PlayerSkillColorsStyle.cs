/// <summary>
/// Six skill colour keys, from BaseSkill = 0 to SkillName = 5.
/// </summary>
public enum PlayerSkillColorsStyle
{
    BaseSkill,
    BaseSkillValue,
    ButtonDisabled,
    Plus,
    PlusDisabled,
    SkillName
}
