// Engine stand-in (UI part): UnityEngine.UI -- graphics and controls keep what they are given.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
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
