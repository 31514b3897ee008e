// Stand-in for the EZ GUI plug-in: SpriteText holds its Text, and UIPanelManager brings in one of
// its child panels by name. Nothing is drawn. Not EZ GUI's code.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    public string Text = string.Empty;
}

public class UIPanelManager : MonoBehaviour
{
    /// <summary>Shows the child panel of that name; the host's journal records it.</summary>
    public void BringIn(string panelName)
    {
        foreach (Transform child in transform.children)
            if (child.name == panelName)
            {
                child.gameObject.SetActiveRecursively(true);
                SceneRunner.journal.Add("panel " + panelName + " brought in");
            }
    }
}
