/// <summary>
/// Internal enum with one value, eMenuButton, set to 0.
/// </summary>
internal enum eButtonType {
    eMenuButton = 0,
}
