/*
 * Reflection helpers that find a nested type of Generator by name, pick a static method or a
 * constructor that fits the arguments given, and invoke it. When the target throws, the exception
 * inside TargetInvocationException is rethrown, so a test sees the engine's own exception type.
 */
using System;
using System.Linq;
using System.Reflection;
using Library11x11;

/// <summary>
/// The formula parser and the geometry routines are private parts of Generator; the tests reach
/// them by name.
/// </summary>
static class Engine
{
    /// <summary>
    /// Covers public and non-public, static and instance members, so private nested types and their
    /// private methods are found too.
    /// </summary>
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

    public static Type Nested(string name)
    {
        return typeof(Generator).GetNestedType(name, All);
    }

    public static object Call(string type, string method, params object[] args)
    {
        // Single throws unless exactly one method matches by name, by argument count and by type
        // for each argument. A ref or out parameter is compared by its element type, and a null
        // argument matches any parameter type.
        MethodInfo info = Nested(type).GetMethods(All).Single(m => m.Name == method && m.GetParameters().Length == args.Length
            && m.GetParameters().Select(p => p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType)
                .Zip(args, (p, a) => a == null || p.IsInstanceOfType(a)).All(ok => ok));
        try
        {
            // Invoke with a null target works only for static methods. Values written to out or
            // ref parameters come back in the args array, which callers read afterwards.
            return info.Invoke(null, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    public static object New(Type type, params object[] args)
    {
        try
        {
            // The binding flags let Activator reach non-public constructors; the constructor is
            // chosen by the runtime types of args.
            return Activator.CreateInstance(type, All, null, args, null);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }
}
