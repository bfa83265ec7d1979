using System;

/// <summary>
/// Invokes a delegate that may have no subscriber.
/// </summary>
public static class ActionExtensions
{
    public static void InvokeSafe(this Action action)
    {
        if (action != null) action();
    }

    public static void InvokeSafe<T>(this Action<T> action, T arg)
    {
        if (action != null) action(arg);
    }

    public static void InvokeSafe<T1, T2>(this Action<T1, T2> action, T1 arg1, T2 arg2)
    {
        if (action != null) action(arg1, arg2);
    }
}
