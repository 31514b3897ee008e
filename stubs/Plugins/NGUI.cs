// Stand-in for the NGUI plug-in: UIPanel, a panel whose children are buttons, and UIButton with
// isEnabled. Nothing is drawn. Not NGUI's code.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}
