using UnityEngine;

class Buttons : MonoBehaviour {


    //Panel
    public UIPanel mPanel;
    //все кнопки в панели, заполняется в начале игры
    private UIButton[] mPanelButtons;


    void Start()
    {
        // инициализируем список кнопок на сцене
        Init();

        CheckButtons();
    }
   
    // получаем все кнопки панели
    public void Init() {
        mPanelButtons = mPanel.GetComponentsInChildren<UIButton>();
    }

    /// <summary>
    /// Expects names such as "Level_3". Characters 0–4 must be "Level", and everything from index 6
    /// must parse as int, or int.Parse throws.
    /// </summary>
    private void CheckButtons() {
        foreach (UIButton btn in mPanelButtons)
        {
            if (btn.name.Length > 6 && btn.name.Substring(0, 5) == "Level")
            {
                string level_str = btn.name.Substring(6);
                int level = int.Parse(level_str);
            }
        }
    }
}
