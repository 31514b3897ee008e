/*
 * Builds in code the objects the game's components expect. Build resets SceneRunner, registers
 * model and decor prefabs for Resources.Load, and creates the cameras, board tile, managers, view,
 * controller and GUI, linking each to the others. In editor mode it also adds the map editor, the
 * palette and its own camera and raycaster. Finally it sets the static state a level start needs,
 * around SceneRunner.Awake and Start, in a fixed order. Scene hands Player the objects it reads
 * and drives.
 */
using UnityEngine;

/// <summary>
/// The objects of a built scene that the player reads and drives.
/// </summary>
public class Scene
{
    public Camera MainCamera;
    public Camera ModelsCamera;
    public View View;
    public GameGUI GameGUI;
    public GameObject MedalPlane;
    public GameObject FinishMenu;
}

/// <summary>
/// Builds the game scene or the editor scene in code, as the Unity project's scenes hold them, with
/// every art asset a blank placeholder, and starts the level as the level-select screen would.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each raycaster uses a mask of one layer: 1 &lt;&lt; 8 = 256 hits only tiles, and 1 &lt;&lt;
    /// 9 only models.
    /// </summary>
    const int GridLayer = 8;
    const int ModelsLayer = 9;
    /// <summary>
    /// Every animation clip given here lasts one second of game time.
    /// </summary>
    const float ClipLength = 1f;

    /// <summary>
    /// Indexed by theme: entry i becomes the child of "decor" + (i + 1).
    /// </summary>
    static readonly string[] vehicleScenes = { "parking_scene", "airport_scene", "trainstation_scene", "shipyard_scene" };

    static GameObject Make(string name, Vector3 position, Transform parent = null)
    {
        var go = new GameObject(name);
        go.transform.position = position;
        go.transform.parent = parent;
        return go;
    }

    static GameObject Make(string name)
    {
        return Make(name, new Vector3());
    }

    static MeshRenderer Mesh(GameObject go, string material)
    {
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        // The material takes the given name; Screen later reads its colour and name.
        renderer.sharedMaterial = new Material(material);
        return renderer;
    }

    static Animation Clips(GameObject go, params string[] clips)
    {
        Animation animation = go.AddComponent<Animation>();
        foreach (string clip in clips)
            animation.AddClip(clip, ClipLength);
        return animation;
    }

    /// <summary>A blank model lying along +x from its anchor cell, on the models layer.</summary>
    static GameObject Model(string name, int length)
    {
        GameObject go = Make(name);
        go.layer = ModelsLayer;
        Mesh(go, name);
        Collider collider = go.AddComponent<Collider>();
        // For length 3, the centre is x = 1 and the size is 3, so the collider spans x -0.5 to 2.5
        // and covers the anchor cell and the two after it.
        collider.center = new Vector3((length - 1) / 2f, 0, 0);
        collider.size = new Vector3(length, 1, 1);
        ModelInfo info = go.AddComponent<ModelInfo>();
        info.length = length;
        info.width = 1;
        return go;
    }

    static void RegisterPrefabs()
    {
        // Registering turns each model into a prefab: LIFT, then L2_T1 to L3_T6, which is twelve
        // more.
        Resources.Register("Models/LIFT", Model("LIFT", 2));
        for (int length = 2; length <= 3; length++)
            for (int type = 1; type <= 6; type++)
                Resources.Register("Models/L" + length + "_T" + type, Model("L" + length + "_T" + type, length));
        for (int theme = 0; theme < vehicleScenes.Length; theme++)
        {
            GameObject decor = Make("decor" + (theme + 1));
            // The vehicle-scene child under each decor object carries the clips "idle", "usa" and
            // "go".
            Clips(Make(vehicleScenes[theme], new Vector3(), decor.transform), "idle", "usa", "go");
            Resources.Register("decor/decor" + (theme + 1), decor);
        }
    }

    /// <summary>Builds the scene and starts level LEVEL (1-based) in it; the editor scene when editor is set.</summary>
    public static Scene Build(int level, bool editor)
    {
        SceneRunner.Reset();
        RegisterPrefabs();
        var scene = new Scene();

        // The camera stands 10 units above the origin; CellPoint uses only its x and z. CamIntro
        // records this pose on Awake.
        GameObject mainCamera = Make("Main Camera", new Vector3(0, 10, 0));
        scene.MainCamera = mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<CamIntro>();

        GameObject tile = Make("Tile");
        tile.layer = GridLayer;
        Mesh(tile, "tile");
        tile.AddComponent<Collider>().size = new Vector3(1, 0.1f, 1);
        // The tile becomes a prefab, which the view copies through gridItemPrefab.
        SceneRunner.Prefab(tile);

        GameObject defaultModel = SceneRunner.Prefab(Model("Model", 1));

        GameManager gameManager = Make("GameManager").AddComponent<GameManager>();
        // Below the editor's menu and above its point box, so that no two IMGUI controls overlap.
        gameManager.debugInfoPosition = new Vector2(0, 200);

        GameObject viewObject = Make("View");
        viewObject.AddComponent<AudioSource>();
        View view = viewObject.AddComponent<View>();
        scene.View = view;
        view.isEditor = editor;
        view.beginPosition = Make("Board").transform;
        view.gridItemPrefab = tile;
        view.offset = 1;
        // Four three-second clips, in the same theme order as vehicleScenes.
        view.Vehi = new[] { new AudioClip("truck", 3f), new AudioClip("plane", 3f), new AudioClip("train", 3f), new AudioClip("ship", 3f) };
        gameManager.view = view;

        // In the editor the controller is an EditorController; the cast below relies on this.
        Controller controller = editor ? Make("Controller").AddComponent<EditorController>() : Make("Controller").AddComponent<Controller>();
        controller.view = view;
        controller.Fork_sel = new Texture("Fork_sel");
        controller.Fork_unsel = new Texture("Fork_unsel");
        controller.Box_sel = new Texture("Box_sel");
        controller.Box_unsel = new Texture("Box_unsel");
        gameManager.controller = controller;

        RaycastManager raycastManager = Make("RaycastManager").AddComponent<RaycastManager>();
        raycastManager.raycastCamera = scene.MainCamera;
        raycastManager.raycastLayers = 1 << GridLayer;

        Make("ObjectManager").AddComponent<ObjectManager>().defaultObject = defaultModel;
        Make("Swipe").AddComponent<AudioSource>().clip = new AudioClip("swipe", 0.5f);

        GameObject gameGuiObject = Make("GameGUI");
        GameGUI gameGUI = gameGuiObject.AddComponent<GameGUI>();
        scene.GameGUI = gameGUI;
        gameGUI.view = view;
        view.gameGUI = gameGUI;
        scene.MedalPlane = Make("MedalPlane");
        // The medal renderer starts disabled, and Screen prints a medal only once it is enabled.
        Mesh(scene.MedalPlane, "medal").enabled = false;
        gameGUI.MedalPlane = scene.MedalPlane;
        gameGUI.GOLD = new Material("GOLD");
        gameGUI.SILVER = new Material("SILVER");
        gameGUI.BRONZE = new Material("BRONZE");

        GameObject hud = Make("Game_GUI");
        // These names are the ones Player.Text looks up. Placing them under Game_GUI also puts
        // them where Menu searches for buttons.
        foreach (string text in new[] { "win_text", "Time_text", "Turn_text", "Level_text", "G_text", "S_text", "B_text" })
            Make(text, new Vector3(), hud.transform).AddComponent<SpriteText>();
        gameGUI.PanelManager = Make("PanelManager").AddComponent<UIPanelManager>();
        // As a child of the panel manager, the finish menu can be brought in by name. It starts
        // inactive, so it is hidden until then.
        scene.FinishMenu = Make("FinishMenu", new Vector3(), gameGUI.PanelManager.transform);
        scene.FinishMenu.AddComponent<UIPanel>();
        scene.FinishMenu.SetActiveRecursively(false);

        Clips(Make("forklift_finish"), "dus_truck", "intors_truck", "dus_plane", "intors_plane", "dus_train", "intors_train");
        Mesh(Make("box2"), "box");
        Mesh(Make("box_place"), "box").enabled = false;

        if (editor)
        {
            MapEditor mapEditor = Make("MapEditor").AddComponent<MapEditor>();
            ((EditorController)controller).mapEditor = mapEditor;
            SelectModel selectModel = Make("SelectModel").AddComponent<SelectModel>();
            selectModel.currentModelFX = Make("ModelFX");
            mapEditor.selectModel = selectModel;

            // The palette lies far from the board, and its camera sees it at screen points where the
            // main camera sees no tile.
            GameObject modelsCamera = Make("Models Camera", new Vector3(0, 10, 30));
            scene.ModelsCamera = modelsCamera.AddComponent<Camera>();
            RaycastForModels raycastForModels = Make("RaycastForModels").AddComponent<RaycastForModels>();
            raycastForModels.raycastCamera = scene.ModelsCamera;
            raycastForModels.raycastLayers = 1 << ModelsLayer;
            // The palette sits at z 20 and its camera at z 30, so a model at the palette origin
            // maps to screen point (0,-10) in Pick.
            Make("LoadModels").AddComponent<LoadModels>().beginPosition = Make("Palette", new Vector3(0, 0, 20)).transform;
        }

        // As the level-select screen starts a level.
        Menu.LVL = level;
        GameEngine.FINISH = false;
        GameGUI.submit = false;
        GameGUI.bringFinish = false;
        SceneRunner.Awake();
        // LoadMedals takes a 0-based index, so level 1 reads entry 0.
        GameManager.LoadMedals(level - 1);
        Menu.LEVEL_STARTED = true;
        Controller.CTRL = 1;
        GameGUI.RestartLevelTime();
        SceneRunner.Start();
        return scene;
    }
}
