using System;
using Google.Protobuf.Collections;

public static class RepeatedFieldExtensions
{
    /// <summary>
    /// The first element that matches, or the default of T, as List.Find gives it.
    /// </summary>
    public static T Find<T>(this RepeatedField<T> field, Predicate<T> match)
    {
        foreach (T item in field)
        {
            if (match(item)) return item;
        }
        return default(T);
    }
}
