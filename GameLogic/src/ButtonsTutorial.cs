public enum ButtonsTutorial
{
    /// <summary>
    /// Keeps only Blue and Green, at the same values 0 and 1 they have in Buttons.
    /// </summary>
    Blue,
    Green
}
