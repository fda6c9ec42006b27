// Makes a scene's objects and sets their serialized fields by name, as Unity's loader does from a scene file.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class SceneBuilder
{
    /// <summary>
    /// A new GameObject adds itself to the engine's scene list. A null parent makes it a root, and
    /// an inactive object takes its children out of the live set.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Each name is looked up among T's public and non-public instance fields and set by
    /// reflection. A name T lacks makes GetField return null, so SetValue throws, and a value of
    /// the wrong type is refused. The values land before any Awake, since scenes are woken only
    /// after they are built.
    /// </summary>
    public static T Add<T>(this GameObject gameObject, params (string field, object value)[] fields) where T : Component, new()
    {
        var component = gameObject.AddComponent<T>();
        foreach (var (field, value) in fields)
        {
            typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        }
        return component;
    }

    public static Text MakeText(string name, GameObject parent = null, bool active = true)
    {
        return Make(name, parent, active).Add<Text>();
    }

    public static Image MakeImage(string name, GameObject parent = null)
    {
        return Make(name, parent).Add<Image>();
    }

    /// <summary>
    /// The Image is added before the Button, so callers can fetch it with
    /// GetComponent&lt;Image&gt;. A null onClick leaves the button with no listener, for callers
    /// that add one later.
    /// </summary>
    public static Button MakeButton(string name, GameObject parent, Action onClick = null)
    {
        var gameObject = Make(name, parent);
        gameObject.Add<Image>();
        var button = gameObject.Add<Button>();
        if (onClick != null)
        {
            button.onClick.AddListener(onClick);
        }
        return button;
    }

    /// <summary>
    /// Only the name is set, and a "look" prints that name.
    /// </summary>
    public static Sprite Placeholder(string name)
    {
        return new Sprite { name = name };
    }
}
