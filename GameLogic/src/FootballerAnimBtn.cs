public enum FootballerAnimBtn
{
    /// <summary>
    /// Two button kinds: ContinueButton = 0 and OkButton = 1.
    /// </summary>
    ContinueButton,
    OkButton
}
