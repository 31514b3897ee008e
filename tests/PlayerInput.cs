using UnityEngine;

/// <summary>
/// Finds the IMGUI control that a person would click or type into, by what it shows, and gives
/// the player the command that does it.
/// </summary>
static class PlayerInput
{
    static int Find(System.Func<GuiControl, bool> match)
    {
        int index = SceneRunner.controls.FindIndex(c => match(c));
        Xunit.Assert.True(index >= 0, "no such control on screen");
        return index;
    }

    /// <summary>Clicks the first button or toggle showing that text.</summary>
    public static string Press(this Player player, string text)
    {
        return player.Run("press " + Find(c => (c.Kind == "Button" || c.Kind == "Toggle") && (c.Text == text || c.Text.EndsWith("] " + text))));
    }

    /// <summary>Types into the text field that follows the label.</summary>
    public static string Type(this Player player, string label, string text)
    {
        return player.Run("type " + (Find(c => c.Kind == "Label" && c.Text == label) + 1) + " " + text);
    }

    /// <summary>Clicks the debug overlay's button over cell (x, y), the first one drawn there.</summary>
    public static string PressCell(this Player player, int x, int y)
    {
        return player.Run("press " + Find(c => c.Kind == "Button" && c.Rect.x == x * 25 + 5 && c.Rect.y == 200 + y * 25 + 5));
    }
}
