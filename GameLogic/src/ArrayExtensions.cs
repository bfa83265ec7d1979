using System;

public static class ArrayExtensions
{
    /// <summary>
    /// Runs the action on each element in order, as List.ForEach does.
    /// </summary>
    public static void ForEach<T>(this T[] array, Action<T> action)
    {
        Array.ForEach(array, action);
    }
}
