public enum FilterType
{
    /// <summary>
    /// Position filters: All = 0 comes first, then Defence, MidField and Attack at 1 to 3.
    /// </summary>
    All,
    Defence,
    MidField,
    Attack
}
