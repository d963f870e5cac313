// Engine stand-in (UI part): UnityEngine.UI -- graphics and controls keep what they are given; a canvas's raycaster
// finds its graphics under a screen point.
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
    }

    /// <summary>A canvas's raycaster: its active graphics that are raycast targets take a point their rect holds. A rect is
    /// its parent's, from its anchors and offsets; a root one (the canvas's) is the screen.</summary>
    public class GraphicRaycaster : UIBehaviour
    {
        internal bool Hits(Vector2 point) => isActiveAndEnabled && GetComponentsInChildren<Graphic>().Any(g => g.raycastTarget && g.isActiveAndEnabled && ScreenRect(g.transform).Contains(point));

        static Rect ScreenRect(Transform t)
        {
            if (!(t is RectTransform rt) || t.parent == null) return new Rect(0, 0, Screen.width, Screen.height);
            var parent = ScreenRect(t.parent);
            var min = parent.position + Vector2.Scale(parent.size, rt.anchorMin) + rt.offsetMin;
            var max = parent.position + Vector2.Scale(parent.size, rt.anchorMax) + rt.offsetMax;
            return new Rect(min, max - min);
        }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        Sprite _overrideSprite;
        float _fillAmount = 1f;

        public Sprite sprite { get; set; }
        // As in Unity: reads back the sprite shown, the override when there is one.
        public Sprite overrideSprite { get => _overrideSprite != null ? _overrideSprite : sprite; set => _overrideSprite = value; }
        public float fillAmount { get => _fillAmount; set => _fillAmount = Math.Clamp(value, 0f, 1f); }
    }

    public class Text : MaskableGraphic
    {
        string _text = "";
        public virtual string text { get => _text; set => _text = value ?? ""; }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }

        string _text = "";
        public string text { get => _text; set => _text = value ?? ""; }
        public SubmitEvent onEndEdit { get; } = new SubmitEvent();

        /// <summary>The edit ends (the player closes the keyboard, or the field loses the focus): onEndEdit gets the text.</summary>
        public void DeactivateInputField() => onEndEdit.Invoke(text);
    }

    public class Scrollbar : Selectable
    {
        float _value;
        public float value { get => _value; set => _value = Math.Clamp(value, 0f, 1f); }
    }
}
