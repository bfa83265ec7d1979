/*
 * Contract for pooled objects keyed by a Group of type T, with create and push hooks.
 */
using UnityEngine;

public interface IPoolObject<T>
{
    T Group { get; }
    void Create();

    GameObject GObject { get; }

    void BeforePush();

    void FailedPush();
}
