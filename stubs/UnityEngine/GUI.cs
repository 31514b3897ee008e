// Stand-in for Unity's immediate-mode GUI: each control drawn in a frame's OnGUI pass is recorded
// (kind, screen rect, text); a click given to the frame goes to the first Button or Toggle whose
// rect holds it, and typed text to the TextField there. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GuiControl
    {
        public string Kind { get; internal set; }
        public Rect Rect { get; internal set; }
        public string Text { get; internal set; }
    }

    public static class GUI
    {
        static readonly Stack<Vector2> offsets = new Stack<Vector2>();

        internal static void BeginPass()
        {
            offsets.Clear();
            SceneRunner.controls.Clear();
        }

        static GuiControl Record(string kind, Rect position, string text)
        {
            if (offsets.Count > 0)
            {
                position.x += offsets.Peek().x;
                position.y += offsets.Peek().y;
            }
            var control = new GuiControl { Kind = kind, Rect = position, Text = text };
            SceneRunner.controls.Add(control);
            return control;
        }

        static bool Takes(GuiControl control, ref Vector2? point)
        {
            if (point == null || !control.Rect.Contains(point.Value)) return false;
            point = null;
            return true;
        }

        public static void Box(Rect position, string text) { Record("Box", position, text); }

        public static void Label(Rect position, string text) { Record("Label", position, text); }

        public static bool Button(Rect position, string text)
        {
            return Takes(Record("Button", position, text), ref SceneRunner.click);
        }

        public static bool Toggle(Rect position, bool value, string text)
        {
            GuiControl control = Record("Toggle", position, (value ? "[x] " : "[ ] ") + text);
            return Takes(control, ref SceneRunner.click) ? !value : value;
        }

        public static string TextField(Rect position, string text)
        {
            GuiControl control = Record("TextField", position, text);
            if (Takes(control, ref SceneRunner.typedAt))
                control.Text = SceneRunner.typed;
            return control.Text;
        }

        /// <summary>
        /// Returns scrollPosition unchanged, so nothing here ever scrolls. In Unity, the returned
        /// position follows the user's scrolling.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            Vector2 outer = offsets.Count > 0 ? offsets.Peek() : new Vector2();
            offsets.Push(new Vector2(outer.x + position.x - scrollPosition.x, outer.y + position.y - scrollPosition.y));
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            offsets.Pop();
        }
    }
}
