// Stand-in for the Unity engine: objects, components and behaviours, written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only GameObjects are destroyed, at the end of the frame; a component passed here is
        /// ignored, where Unity removes it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                Engine.toDestroy.Add(gameObject);
            }
        }

        /// <summary>
        /// Only the object's own components are copied, shallowly, with no children and rotation
        /// ignored; Unity clones the whole hierarchy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)");
            foreach (var component in original.components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            copy.transform.SetParent(parent);
            copy.transform.position = position;
            Engine.Awake(copy.components);
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Live().SelectMany(gameObject => gameObject.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (inScene)
            {
                Engine.objects.Add(this);
            }
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal GameObject root => transform.parent == null ? this : transform.parent.gameObject.root;

        internal bool IsUnder(GameObject other) => this == other || (transform.parent != null && transform.parent.gameObject.IsUnder(other));

        /// <summary>
        /// Only the flag changes. Awake of newly active behaviours waits for the next frame, and
        /// OnEnable and OnDisable are never sent.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Awake runs at the next frame or scene load, not inside AddComponent as in Unity.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Transform parent { get; private set; }

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// This does nothing, unlike Unity's, which switches the animator's state.
        /// </summary>
        public void Play(string stateName)
        {
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector3 size = new Vector3(1, 1, 0);
    }

    public class SerializeField : Attribute
    {
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName;
        public string menuName;
    }
}
