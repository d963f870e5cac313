// Engine stand-in (UI part): TMPro -- TextMeshPro labels keep their text, colour and gradient preset.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_ColorGradient : ScriptableObject { }

    public abstract class TMP_Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
        public TMP_ColorGradient colorGradientPreset { get; set; }
    }

    public class TextMeshProUGUI : TMP_Text { }
}
