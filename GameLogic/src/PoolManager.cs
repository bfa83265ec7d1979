/*
 * Keeps reusable objects in one list per key, with _count holding the total across all lists so
 * Push can refuse once maxCount is reached. Every Pop overload ends in the private list scan. That
 * scan removes the first live item of the requested type, lowers _count and calls Create on it.
 * Dead entries it passes are also removed and uncounted, so destroyed objects free room only
 * during a Pop or on Clear.
 */
using System.Collections.Generic;

/// <summary>
/// Objects kept for reuse, grouped by key, up to a total count. A pushed object is told
/// BeforePush; one that does not fit is told FailedPush; a popped one is told Create. Objects that
/// Unity has destroyed meanwhile are skipped.
/// </summary>
public class PoolManager<TKey, TValue> where TValue : class, IPoolObject<TKey>
{
    public delegate bool Compare<T>(T item);

    private readonly int _maxCount;
    private readonly Dictionary<TKey, List<TValue>> _pool = new Dictionary<TKey, List<TValue>>();
    private int _count;

    public PoolManager(int maxCount)
    {
        _maxCount = maxCount;
    }

    /// <summary>
    /// The duplicate check scans every key's list, so it costs time linear in the pool size.
    /// </summary>
    public bool CanPush(TValue item)
    {
        return item != null && _count < _maxCount && !IsPooled(item);
    }

    public bool Push(TKey key, TValue item)
    {
        if (!CanPush(item))
        {
            // A rejected item, a duplicate included, is told FailedPush.
            if (item != null) item.FailedPush();
            return false;
        }

        item.BeforePush();
        List<TValue> items;
        if (!_pool.TryGetValue(key, out items))
        {
            items = new List<TValue>();
            _pool.Add(key, items);
        }
        items.Add(item);
        _count++;
        return true;
    }

    public T Pop<T>(TKey key) where T : TValue
    {
        List<TValue> items;
        return _pool.TryGetValue(key, out items) ? Pop<T>(items, item => true) : default(T);
    }

    public T Pop<T>() where T : TValue
    {
        return Pop<T>(item => true);
    }

    /// <summary>
    /// Lists are tried in dictionary order, so when several keys hold a match, which one is
    /// returned is not defined.
    /// </summary>
    public T Pop<T>(Compare<T> comparer) where T : TValue
    {
        foreach (List<TValue> items in _pool.Values)
        {
            T item = Pop<T>(items, comparer);
            if (item != null) return item;
        }
        return default(T);
    }

    public bool Contains(TKey key)
    {
        List<TValue> items;
        // Skips dead items without pruning them, unlike Pop.
        return _pool.TryGetValue(key, out items) && items.Exists(IsAlive);
    }

    public void Clear()
    {
        // Pooled objects are dropped without any callback.
        _pool.Clear();
        _count = 0;
    }

    private T Pop<T>(List<TValue> items, Compare<T> comparer) where T : TValue
    {
        for (int i = 0; i < items.Count; i++)
        {
            TValue item = items[i];
            if (!IsAlive(item))
            {
                // Stepping i back keeps the scan on the item that slid into this slot.
                items.RemoveAt(i--);
                _count--;
                continue;
            }
            if (item is T && comparer((T)item))
            {
                items.RemoveAt(i);
                _count--;
                item.Create();
                return (T)item;
            }
        }
        return default(T);
    }

    private bool IsPooled(TValue item)
    {
        foreach (List<TValue> items in _pool.Values)
        {
            if (items.Contains(item)) return true;
        }
        return false;
    }

    /// <summary>
    /// A pooled Unity object that has been destroyed reads as gone.
    /// </summary>
    private static bool IsAlive(TValue item)
    {
        var unityObject = item as UnityEngine.Object;
        // Unity's overloaded != reads a destroyed object as null; non-Unity values get a plain
        // null check.
        return ReferenceEquals(unityObject, null) ? item != null : unityObject != null;
    }
}
