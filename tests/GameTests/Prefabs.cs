// Wiring of window prefabs that the tests still set themselves, until it moves to the host's Prefabs.
using System;
using System.Reflection;
using Builder;
using Library11x11;
using UnityEngine;
using UnityEngine.UI;

static class Prefabs
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The prefab asset's main component of the window.</summary>
    public static T Of<T>(PrefabNames name) where T : Component
    {
        return Game.AssetsManager.GetPrefab<T>(name);
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)Find(owner.GetType(), field).GetValue(owner);
    }

    public static void Set(object owner, string field, object value)
    {
        Find(owner.GetType(), field).SetValue(owner, value);
    }

    static FieldInfo Find(Type type, string field)
    {
        for (; type != null; type = type.BaseType)
        {
            var info = type.GetField(field, Fields | BindingFlags.DeclaredOnly);
            if (info != null)
            {
                return info;
            }
        }
        throw new MissingFieldException(field);
    }

    /// <summary>A new child of the part carrying a T, its own references filled as placeholders.</summary>
    public static T Child<T>(Component parent, string name) where T : Component
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child.AddComponent<T>();
    }

    /// <summary>A tab bar of count tabs, each with its page beside the others.</summary>
    public static void Tabs(TabsMenu menu, int count)
    {
        if (menu.Buttons.Length > 0)
        {
            return;
        }
        var group = menu.gameObject.AddComponent<ToggleGroup>();
        var panel = Get<RectTransform>(Get<ScrollMenuTransitionController>(menu, "_scrollTransitionController"), "_panel");
        menu.Buttons = new MenuTabButton[count];
        menu.Contents = new RectTransform[count];
        for (int i = 0; i < count; i++)
        {
            menu.Buttons[i] = Child<MenuTabButton>(menu, "Tab" + i);
            Set(menu.Buttons[i], "_index", i);
            menu.Buttons[i].Toggle.group = group;
            menu.Contents[i] = Child<RectTransform>(panel, "Page" + i);
            menu.Contents[i].anchoredPosition = new Vector2(i * 100, 0);
        }
    }
}
