// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): not the
// engine, only the widgets and members the game's scripts use. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;

        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public Sprite overrideSprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;

        // The Image beside it, as Unity's default target graphic.
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable { }

    public class Toggle : Selectable
    {
        bool acik;
        public ToggleEvent onValueChanged = new ToggleEvent();

        // onValueChanged fires when isOn changes.
        public bool isOn
        {
            get { return acik; }
            set
            {
                if (acik == value) return;
                acik = value;
                onValueChanged.Invoke(value);
            }
        }

        public class ToggleEvent
        {
            readonly List<Action<bool>> dinleyiciler = new List<Action<bool>>();

            public void AddListener(Action<bool> dinleyici) { dinleyiciler.Add(dinleyici); }

            public void Invoke(bool deger)
            {
                foreach (Action<bool> d in dinleyiciler.ToArray()) d(deger);
            }
        }
    }

    public class Slider : Selectable
    {
        /// <summary>
        /// A plain field, neither clamped nor raising an event; Unity clamps Slider.value between
        /// minValue and maxValue (0 to 1 by default) and fires onValueChanged.
        /// </summary>
        public float value;
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class Dropdown : Selectable
    {
        int secili;
        public List<OptionData> options = new List<OptionData>();

        // Kept within its options.
        public int value
        {
            get { return secili; }
            set { secili = Math.Max(0, Math.Min(value, options.Count - 1)); }
        }

        public class OptionData
        {
            public string text;
        }
    }

    public class ScrollRect : Behaviour { }

    public class Scrollbar : Selectable
    {
        /// <summary>
        /// Not kept within 0 and 1, unlike Unity's Scrollbar.
        /// </summary>
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }

    public class PointerEventData
    {
        public Vector2 position;
        public Camera pressEventCamera;
    }
}

// Named by the scripts' using lines; they call nothing in them.
namespace UnityEngine.SceneManagement { internal static class bos { } }

namespace UnityEngine.SocialPlatforms { internal static class bos { } }
