/*
 * Shows a rough frame rate in an on-screen label. The Start coroutine samples 1/deltaTime, and
 * OnGUI draws the latest label on each GUI pass.
 */
using UnityEngine;
using System.Collections;

namespace Priravex.Common.Utils
{
    public class FPSDisplay : MonoBehaviour
    {
        public int targetFPS = 40;
        public Color color = new Color(0.0f, 0.0f, 0.5f, 1.0f);
        public TextAnchor textAnchor = TextAnchor.UpperRight;

        private float fps = 0f;
        private string label = string.Empty;
        private Rect rect = new Rect(0, 0, 100, 100);
        private GUIStyle style;

        IEnumerator Start()
        {
            int w = Screen.width;
            int h = Screen.height;

            style = new GUIStyle();
            // Sizes are fixed from the screen at start. The label strip and font are 2% of the
            // screen height using integer division, so 1080 pixels gives 2160/100 = 21.
            rect = new Rect(0, 0, w, h * 2 / 100);
            style.alignment = textAnchor;
            style.fontSize = h * 2 / 100;
            style.normal.textColor = color;

            GUI.depth = 2;

            // A small delay so we don't initialize framerate before setting the target
            while (true)
            {
                if (Time.timeScale == 1)
                {
                    yield return new WaitForSeconds(0.05f);
                    // This uses one frame's deltaTime, not an average: 0.02 s gives 50, shown as
                    // "FPS :50".
                    fps = Mathf.Round(1.0f / Time.deltaTime);
                    label = "FPS :" + Mathf.Round(fps);
                }
                else
                {
                    label = "Pause";
                }
                // WaitForSeconds uses scaled time, so at timeScale 0 this wait does not end and
                // "Pause" stays on screen until time resumes.
                yield return new WaitForSeconds(0.1f);
            }
        }

        void OnGUI()
        {
            GUI.Label(rect, label, style);
        }
    }
}
