// Stand-in for the EZ GUI plug-in: SpriteText holds its Text, and UIPanelManager brings in one of
// its child panels by name. Nothing is drawn. Not EZ GUI's code.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    public string Text = string.Empty;
}

public class UIPanelManager : MonoBehaviour
{
    /// <summary>The panel brought in last.</summary>
    public GameObject CurrentPanel { get; private set; }

    /// <summary>Shows the child panel of that name and remembers it.</summary>
    public void BringIn(string panelName)
    {
        foreach (Transform child in transform.children)
            if (child.name == panelName)
            {
                child.gameObject.SetActiveRecursively(true);
                CurrentPanel = child.gameObject;
                SceneRunner.journal.Add("panel " + panelName + " brought in");
            }
    }
}
