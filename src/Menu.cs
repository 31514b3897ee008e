using UnityEngine;

/// <summary>
/// Game-wide state set by the menus: pause, the 1-based level number, whether a level is on, and
/// the scores of levels 1 to 44.
/// </summary>
public class Menu : MonoBehaviour
{
    public static int PAUSED;
    public static int LVL;
    public static bool LEVEL_STARTED;
    public static bool HSC;
    public static int[] score = new int[45];
    public static int TotalScore;

    public static void Disable_buttons()
    {
        SetButtons(false);
    }

    public static void Enable_buttons()
    {
        SetButtons(true);
    }

    // The UIButtons under Game_GUI are switched off while a finished level shows its result.
    static void SetButtons(bool enabled)
    {
        foreach (UIButton button in GameObject.Find("Game_GUI").GetComponentsInChildren<UIButton>())
            button.isEnabled = enabled;
    }
}
