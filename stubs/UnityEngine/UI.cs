// Stand-in for the Unity engine's UI (UnityEngine.UI): graphics and buttons that hold their values.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text;
        /// <summary>
        /// Starts as default(Color), all zero and fully transparent, in this stub, unlike Unity,
        /// where a graphic's color starts as white.
        /// </summary>
        public Color color;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public struct ColorBlock
    {
        public Color highlightedColor, pressedColor;
    }

    public class Button : Behaviour
    {
        public ColorBlock colors;
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            internal void Invoke()
            {
                listeners.ForEach(listener => listener());
            }
        }
    }
}
