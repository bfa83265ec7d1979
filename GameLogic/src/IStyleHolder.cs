/// <summary>
/// Exposes a BaseUIStyle and refreshes it, optionally switching to a given style index.
/// </summary>
public interface IStyleHolder
{
    BaseUIStyle GetStyle { get; }

    void UpdateStyle();

    void UpdateStyle(int newStyleIndex);
}
