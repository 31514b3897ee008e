/*
 * Drives the in-game HUD and the finish screen. Awake clears Message and caches the SpriteText
 * labels by scene object name. FixedUpdate shows the GUI only while a level is started and keeps
 * the time and turn labels current; on finish it freezes the time and picks the medal material.
 * Once Message is non-empty, OnGUI writes the win text with the score and brings in the finish
 * menu once. Static fields such as startTime, submit and bringFinish are shared with RestartLevel,
 * which reloads the level and resets them.
 */
using UnityEngine;

public class GameGUI : MonoBehaviour
{
    public string Message { get; set; }

    public static bool submit = false;
    public static bool bringFinish;

    
    public UIPanelManager PanelManager;
    public View view;

    public static float startTime;
    public float timePassed;
    public string TIMER;
    
    public float ftime;
    

    public static string FINISHTIME;
        
    GameObject WINTEXT;
    SpriteText WinSpriteText;
    public GameObject MedalPlane;
    public Material GOLD;
    public Material SILVER;
    public Material BRONZE;


    GameObject GAMEGUI;

    GameObject TIMETEXT;
    SpriteText TimeSpriteText;

    GameObject TURNTEXT;
    SpriteText TurnSpriteText;

    GameObject LEVELTEXT;
    SpriteText LevelSpriteText;

    GameObject GTEXT;
    SpriteText GSpriteText;

    GameObject STEXT;
    SpriteText SSpriteText;

    GameObject BTEXT;
    SpriteText BSpriteText;

    void Awake()
    {

        CamIntro.fin = true;

            // Message must be non-null before the first OnGUI call, which reads its Length.
            Init();
        

        GAMEGUI = GameObject.Find("Game_GUI");

        WINTEXT = GameObject.Find("win_text");
        // GameObject.Find returns null for an absent or inactive object, so a missing label makes
        // GetComponent throw here.
        WinSpriteText = WINTEXT.GetComponent<SpriteText>();

        TIMETEXT = GameObject.Find("Time_text");
        TimeSpriteText = TIMETEXT.GetComponent<SpriteText>();

        TURNTEXT = GameObject.Find("Turn_text");
        TurnSpriteText = TURNTEXT.GetComponent<SpriteText>();

        LEVELTEXT = GameObject.Find("Level_text");
        LevelSpriteText = LEVELTEXT.GetComponent<SpriteText>();

        GTEXT = GameObject.Find("G_text");
        GSpriteText = GTEXT.GetComponent<SpriteText>();

        STEXT = GameObject.Find("S_text");
        SSpriteText = STEXT.GetComponent<SpriteText>();

        BTEXT = GameObject.Find("B_text");
        BSpriteText = BTEXT.GetComponent<SpriteText>();


    }

    

    void Start()
    {
        View.LoadDecor();
    }

    void FixedUpdate()
    {
        
        // Game_GUI visible on game screens
        if (Menu.LEVEL_STARTED)
            GAMEGUI.SetActiveRecursively(true);
        else
            GAMEGUI.SetActiveRecursively(false);

        if (GameEngine.FINISH)
        {
            // timePassed stops advancing once FINISH is set, because the update below requires
            // FINISH to be false, so ftime holds the final elapsed time.
            ftime = timePassed;
            FINISHTIME = FormatTime(ftime);
            Menu.Disable_buttons();
            // Medal 0 hides the plane, and 1 to 3 show gold, silver and bronze; any other value
            // leaves the plane as it was.
            if (GameEngine.medal == 0)
                MedalPlane.renderer.enabled = false;
            else if (GameEngine.medal == 1)
            {
                MedalPlane.renderer.enabled = true;
                MedalPlane.renderer.material = GOLD;
            }
            else if (GameEngine.medal == 2)
            {
                MedalPlane.renderer.enabled = true;
                MedalPlane.renderer.material = SILVER;
            }
            else if (GameEngine.medal == 3)
            {
                MedalPlane.renderer.enabled = true;
                MedalPlane.renderer.material = BRONZE;
            }
            


        }

        // The turn count is refreshed even while paused or finished.
        TurnSpriteText.Text = "TURNS: " + GameManager.Instance.Model.TurnCount.ToString();
        if (Menu.PAUSED == 0 && GameEngine.FINISH == false)
        {
            if (Menu.LEVEL_STARTED)
                timePassed = Time.time - startTime;
            else timePassed = 0;
            TIMER = FormatTime(timePassed);
            TimeSpriteText.Text = "TIME: " + TIMER;
            LevelSpriteText.Text = "LEVEL " + Menu.LVL.ToString();
            GSpriteText.Text = Welcome.g.ToString();
            SSpriteText.Text = Welcome.s.ToString();
            BSpriteText.Text = Welcome.b.ToString();
        }

        
    }

    string FormatTime(float time)
    {
        // Example: 125.7 seconds truncates to 125, giving 2 minutes and 5 seconds and the string
        // "2:5".
        int minutes = (int)time / 60;
        int seconds = (int)time % 60;

        string s = minutes.ToString() + ":";
        s += seconds.ToString();

        return s;
       
    }

    public int Score(GameEngine model)
    {
        // Example: OptimalTurns 5, TurnCount 7 and ftime 42.9 give 500 - 70 - 42 = 388; any result
        // at or below zero returns 0.
        int score = 100 * model.OptimalTurns - 10 * model.TurnCount - (int)ftime;
        if (score > 0)
            return score;
        else
            return 0;
    }
    public static void RestartLevelTime()
    {
        startTime = Time.time;
    }
    public static void RestartLevel()
    {
        // The level is reloaded and the model reinitialised before the flags are cleared; setting
        // CTRL to 1 turns Controller input back on.
        GameManager.Instance.LoadALevel(Menu.LVL);
        GameManager.Instance.Init(GameManager.Instance.Model);

        View.RestartLevelAnimation(Menu.LVL);

        GameEngine.FINISH = false;
        submit = false;
        bringFinish = false;
        startTime = Time.time;

        CamIntro.fin = true;
        CamIntro.RESET();
        Controller.CTRL = 1;

        Menu.Enable_buttons();
    }

    void OnGUI()
    {
        
        if (Message.Length > 0)
        {
            // The score is recomputed on every OnGUI call, but the text uses it only while submit
            // is false.
            int score = Score(GameManager.Instance.Model);
            
            // The submit flag makes the win text be built once; both flags are static and
            // RestartLevel resets them.
            if (Menu.HSC == false && submit == false) {
                WinSpriteText.Text = Message + "\n\rYour time: " + GameGUI.FINISHTIME + "\n\rLevel Score: " + score;
                submit = true;
            }

            if (Menu.HSC && submit == false)
            {
                // With HSC on, the level's score is stored, and Total Score is the sum of the
                // stored scores for levels 1 through LVL.
                Menu.score[Menu.LVL] = score;
                Menu.TotalScore = 0;
                if (Menu.TotalScore == 0)
                    for (int i = 1; i <= Menu.LVL; i++)
                        Menu.TotalScore += Menu.score[i];
               
                WinSpriteText.Text = Message + "\n\rYour time: " + GameGUI.FINISHTIME + "\n\rLevel Score: " + (score) + "\n\r[#FFFF00]Total Score: " + (Menu.TotalScore);
                print("________FACEBOOK");
                submit = true;
            }

            if (!bringFinish)
            {
                // bringFinish stops the finish menu from being brought in again on later GUI calls
                // until RestartLevel clears it.
                PanelManager.BringIn("FinishMenu");
                bringFinish = true;
            }

        }

        
    }



    public void Init()
    {
        Message = string.Empty;
    }


}
