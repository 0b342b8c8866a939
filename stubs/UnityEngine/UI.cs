// Stand-in for Unity UI (uGUI): Canvas, CanvasScaler, Graphic, Text, Image, Button, Toggle, ToggleGroup and GridLayoutGroup.
using System;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>The root of a UI tree; graphics find it up their parents.</summary>
    public sealed class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : Behaviour
    {
        public Vector2 referenceResolution = new Vector2(800, 600);
    }

    public abstract class Graphic : Behaviour
    {
        internal Color color_ = Color.white;

        public virtual Color color { get { return color_; } set { color_ = value; } }

        /// <summary>UI objects carry a RectTransform.</summary>
        public RectTransform rectTransform { get { return (RectTransform)transform; } }

        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
    }

    public class Text : Graphic
    {
        internal string text_ = string.Empty;
        internal int fontSize_ = 14;

        public virtual string text { get { return text_; } set { text_ = value ?? string.Empty; } }

        public int fontSize { get { return fontSize_; } set { fontSize_ = value; } }

        internal override string Describe() { return "text \"" + text_ + "\" " + color_ + " size " + fontSize_; }
    }

    public class Image : Graphic
    {
        internal Sprite sprite_;

        public Sprite sprite { get { return sprite_; } set { sprite_ = value; } }

        internal override string Describe() { return "image " + Sprite.Label(sprite_) + " " + color_; }
    }

    public class Selectable : Behaviour { }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        internal ButtonClickedEvent onClick_ = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return onClick_; } }
    }

    public class Toggle : Selectable
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleGroup group;
        public ToggleEvent onValueChanged = new ToggleEvent();
        internal bool isOn_;

        /// <summary>A toggle turned on inside a group (while active) first turns the group's others off; then onValueChanged is raised.</summary>
        public bool isOn
        {
            get { return isOn_; }
            set
            {
                if (isOn_ == value) return;
                isOn_ = value;
                if (isOn_ && group != null && isActiveAndEnabled) group.NotifyToggleOn(this);
                onValueChanged.Invoke(isOn_);
            }
        }

        internal override string Describe() { return "toggle " + (isOn_ ? "on" : "off"); }
    }

    /// <summary>Its members are the enabled toggles on active objects whose group is this one.</summary>
    public class ToggleGroup : Behaviour
    {
        internal void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in FindObjectsOfType<Toggle>())
                if (t.enabled && t.group == this && t != toggle) t.isOn = false;
        }
    }

    public class GridLayoutGroup : Behaviour
    {
        internal Vector2 cellSize_ = new Vector2(100, 100);
        internal Vector2 spacing_;

        public Vector2 cellSize { get { return cellSize_; } set { cellSize_ = value; } }

        public Vector2 spacing { get { return spacing_; } set { spacing_ = value; } }

        /// <summary>
        /// Once a frame: every enabled grid on an active object lays its active children out in one row,
        /// left to right, each sized to a cell, anchored positions measured from the row's left edge.
        /// </summary>
        internal static void LayoutAll()
        {
            foreach (GridLayoutGroup grid in FindObjectsOfType<GridLayoutGroup>())
                if (grid.enabled) grid.Layout();
        }

        void Layout()
        {
            int i = 0;
            foreach (Transform child in transform.children)
            {
                RectTransform rt = child as RectTransform;
                if (rt == null || !child.gameObject.activeSelf) continue;
                rt.sizeDelta = cellSize_;
                rt.anchoredPosition = new Vector2(i * (cellSize_.x + spacing_.x) + rt.pivot.x * cellSize_.x, 0);
                i++;
            }
        }
    }
}
