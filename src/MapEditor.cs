/*
 * Runs an in-game map editor drawn with Unity's immediate-mode GUI, which Unity calls through
 * OnGUI several times per frame for layout, input and repaint. Awake resolves the folder where
 * maps are stored, and each OnGUI call redraws the inspector, the selected-point label and the
 * menu. The menu and the inspector's own buttons switch the inspector between New Map, Save and
 * Load forms and the Map Info, Tile and Object tabs. Edits go to the shared
 * GameManager.Instance.Model. The currentPoint field and the editorTile and editorLevelObject
 * drafts carry the selection from one GUI call to the next.
 */
using UnityEngine;

using System.IO;
using System.Collections.Generic;

public class MapEditor : MonoBehaviour
{
    /// <summary>
    /// Combined with resourcesFolder and Application.dataPath only in Init, so a change made after
    /// Awake has no effect until Init runs again.
    /// </summary>
    public string mapFolder = "Maps";
    public string resourcesFolder = "Resources";

    [HideInInspector]
    public SelectModel selectModel;

    /// <summary>
    /// Set by Init. Save, Load and GetAllMaps all build their paths from it, so they must run after
    /// Awake.
    /// </summary>
    private string pathToMaps = string.Empty;

    [HideInInspector]
    public Vector2 mapScroll;

    [HideInInspector]
    public Vector2 tileScroll;

    [HideInInspector]
    public Vector2 levelObjectScroll;

    /// <summary>
    /// The grid cell the Tile and Object tabs edit. It is set by SetPosition or by the inspector,
    /// and null means nothing is selected, which hides those editors.
    /// </summary>
    private Point currentPoint;

    /// <summary>
    /// Chooses between the collapsed MENU button and the expanded menu box in DrawMenu.
    /// </summary>
    private bool showMenu = false;

    #region Level Subsystem

    [HideInInspector]
    public string mapName = string.Empty;

    [HideInInspector]
    public Vector2 loadMapsScroll = new Vector2();

    /// <summary>
    /// Substring typed in the Load search box. The empty default matches every map.
    /// </summary>
    [HideInInspector]
    public string loadMapFindPattern = string.Empty;

    #endregion // Level Subsystem

    #region Inspector Editing

    /// <summary>
    /// Selects which form DrawInspector shows. Map, Tile and LevelObject show the tab row; NewMap,
    /// Save and Load replace it with a form whose OK, Save or Cancel returns to Map.
    /// </summary>
    enum InspectorEditType
    {
        NewMap,
        Map,
        Tile,
        LevelObject,
        Save,
        Load
    }

    /// <summary>
    /// Draft of the object being edited, or null. When it is null the Object tab reloads it from
    /// the model at currentPoint.
    /// </summary>
    private LevelObject editorLevelObject = null;

    /// <summary>
    /// Draft of the tile being edited, or null. When it is null the Tile tab reloads it from the
    /// model at currentPoint.
    /// </summary>
    private Tile editorTile = null;

    /// <summary>
    /// NewMap as the default makes the editor open on the New Map form.
    /// </summary>
    private InspectorEditType currentType = InspectorEditType.NewMap;

    #endregion // Inspector Editing

    #region New Map editing

    /// <summary>
    /// These five values prefill the New Map form. DrawMapInfo overwrites the last three with the
    /// current map's values, so New Map opened after Map Info starts from that map's turns, silver
    /// and gold.
    /// </summary>
    private int modelLength = 6;

    private int modelWidth = 6;

    private int modelOptimalTurns = 10;

    private int modelSilver = 12;

    private int modelGold = 10;

    #endregion // New Map editing

    [HideInInspector]
    public float tileSize = 50f;


    private void Awake()
    {
        Init();
    }

    private void OnGUI()
    {
		// Drawn first at the right edge; its box is 310 pixels wide, so x = Screen.width - 310
		// makes it touch the border.
		DrawInspector(Screen.width- 310, 1);
		DrawCurrentPoint();
		DrawMenu(5, 1);
    }

    public void Init()
    {
        // Builds dataPath/resourcesFolder/mapFolder and creates the folder if it is missing, so
        // GetFiles in GetAllMaps does not fail on a first run.
        DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(Path.Combine(Application.dataPath, resourcesFolder), mapFolder));
        if (!directoryInfo.Exists)
            directoryInfo.Create();
        pathToMaps = directoryInfo.FullName;
    }

    public void Save(string fileName)
    {
        // The file name is used exactly as given and combined with pathToMaps.
        Convertor.SaveGameEngineToXml(GameManager.Instance.Model, Path.Combine(pathToMaps, fileName));
    }

    public void Load(string fileName)
    {
        // Replaces the whole model with the loaded one through GameManager.Init.
        GameManager.Instance.Init(Convertor.LoadGameEngine(Path.Combine(pathToMaps, fileName)));
    }

    /// <summary>
    /// Lists the top-level files in pathToMaps whose names end in ".xml", case-sensitively, and
    /// removes ".xml" from them. Replace removes every occurrence, so "a.xml.xml" becomes "a". The
    /// folder is read on every call.
    /// </summary>
    public List<string> GetAllMaps()
    {
        List<string> maps = new List<string>();
        DirectoryInfo mapDirectory = new DirectoryInfo(pathToMaps);
        foreach(FileInfo file in mapDirectory.GetFiles()) {
            if (file.Name.EndsWith(".xml"))
                maps.Add(file.Name.Replace(".xml", string.Empty));
        }
        return maps;
    }


    /// <summary>
    /// Drops both drafts so the Tile and Object tabs reload from the model at currentPoint on their
    /// next draw.
    /// </summary>
    public void Unlink()
    {
        this.editorLevelObject = null;
		this.editorTile = null;
    }

    /// <summary>
    /// Changes only the selection; any open draft stays and keeps editing what it held before.
    /// </summary>
    public void SetPosition(Point newPosition)
    {
        this.currentPoint = newPosition;
    }

    #region Drawing Methods

    private void DrawMenu(int x, int y)
    {
        if (showMenu)
        {
            GUI.Box(new Rect(x, y, 110, 150), "Menu");
            if (GUI.Button(new Rect(x + 5, y + 25, 100, 20), "NEW"))
            {
                this.currentType = InspectorEditType.NewMap;
            }
            if (GUI.Button(new Rect(x + 5, y + 50, 100, 20), "Save"))
            {
                // Besides opening the Save form, this writes the model at once to the relative
                // name "level.xml", not to pathToMaps.
                this.currentType = InspectorEditType.Save;
                Convertor.SaveGameEngineToXml(GameManager.Instance.Model, "level.xml");
            }
            if (GUI.Button(new Rect(x + 5, y + 75, 100, 20), "Load"))
            {
                this.currentType = InspectorEditType.Load;
                // Loads "level.xml" from the same relative path as Save above and then opens the
                // Load form.
                GameManager.Instance.Init(Convertor.LoadGameEngine("level.xml"));
            }
            if (GUI.Button(new Rect(x + 5, y + 100, 100, 20), "SaveAndTEST")) { }
            if (GUI.Button(new Rect(x + 5, y + 125, 100, 20), "Hide"))
                this.showMenu = false;
        }
        else
        {
            if (GUI.Button(new Rect(x + 5, y + 5, 100, 20), "MENU"))
            {
                this.showMenu = true;
            }
        }
    }

    private void DrawCurrentPoint()
    {
        // The label is hidden while nothing is selected.
        if (currentPoint != null)
        {
            GUI.Box(new Rect(5, 440, 200, 25), currentPoint.ToString());
        }
    }

    private void DrawMap()
    {
        GUI.Box(new Rect(5, 5, 410, 430), "MAP");
        mapScroll = GUI.BeginScrollView(new Rect(10, 30, 400, 400), mapScroll, new Rect(0, 0, GameManager.Instance.Model.Length * tileSize + 5, GameManager.Instance.Model.Width * tileSize + 5));
        for (int j = 0; j < GameManager.Instance.Model.Width; j++)
        {
            for (int i = 0; i < GameManager.Instance.Model.Length; i++)
            {
                Tile tile = GameManager.Instance.Model.GetTile(i, j);
                if (GameManager.Instance.Model.IsLevelObject(i, j) && tile != null)
                {
                    if (GUI.Button(new Rect(i * tileSize + 5, j * tileSize + 5, tileSize, tileSize), GameManager.Instance.Model[i, j].Type.ToString()[0].ToString() + ",T[" + tile.Type.ToString()[0].ToString() + "]"))
                    {
                        currentPoint = GameManager.Instance.Model.FindPointForLevelObject(GameManager.Instance.Model[i, j].Parent);
                    }
                }
                else if (tile != null)
                {
                    if (GUI.Button(new Rect(i * tileSize + 5, j * tileSize + 5, tileSize, tileSize), "T[" + tile.Type.ToString()[0].ToString() + "]"))
                    {
                        currentPoint = new Point(i, j);
                    }
                }

            }
        }
        GUI.EndScrollView();
    }

    private void DrawInspector(int x, int y)
    {
        GUI.Box(new Rect(x, y, 310, 460), "Inspector");

        // NewMap, Save and Load each take over the whole panel; every other type falls through to
        // the tab row below.
        if (currentType == InspectorEditType.NewMap)
        {
            DrawNewMap(x + 5, y + 50);
        }
        else if (currentType == InspectorEditType.Save) 
        {
            DrawSaveMenu(x + 5, y + 50);
        }
        else if (currentType == InspectorEditType.Load)
        {
            DrawLoadMenu(x + 5, y + 50);
        }
        else
        {
            if (GUI.Button(new Rect(x + 5, y + 25, 70, 20), "Map Info"))
            {
                currentType = InspectorEditType.Map;
            }
            if (GUI.Button(new Rect(x + 80, y + 25, 70, 20), "Tile"))
            {
                currentType = InspectorEditType.Tile;
            }
            if (GUI.Button(new Rect(x + 155, y + 25, 70, 20), "Object"))
            {
                currentType = InspectorEditType.LevelObject;
            }

            if (currentType == InspectorEditType.Map)
            {
                DrawMapInfo(GameManager.Instance.Model, x + 5, y + 50);
            }
            // A null currentPoint hides the Tile editor even when its tab is chosen.
            if (currentPoint != null &&currentType == InspectorEditType.Tile)
            {
				// The draft is read from the model only once. Later calls keep the draft that
				// DrawTile returned, so a chosen type survives between frames until OK.
				if (editorTile == null)
					this.editorTile = GameManager.Instance.Model.GetTile(currentPoint);
                editorTile = DrawTile(editorTile, x + 5, y + 50);
                if (editorTile != null && GUI.Button(new Rect(x + 10, y + 280, 100, 20), "OK"))
                {
					// Writes editorTile.Copy() to the model, not the draft object, and keeps the
					// draft open for more edits.
					GameManager.Instance.Model.CreateTile(currentPoint, editorTile.Copy());
                }
            }
            if (currentPoint != null && currentType == InspectorEditType.LevelObject)
            {
				// The object at a cell is read through its Parent, and currentPoint is moved to
				// the point FindPointForLevelObject gives for that Parent. Clicking any cell of an
				// object therefore edits the whole object.
				if (editorLevelObject == null)
				{
					LevelObject levelObject = GameManager.Instance.Model[currentPoint];
					if(levelObject != null) {
						this.editorLevelObject = levelObject.Parent;
						this.currentPoint = GameManager.Instance.Model.FindPointForLevelObject(levelObject.Parent);
					}
				}
                editorLevelObject = DrawLevelObject(editorLevelObject, x + 5, y + 50);
				LevelObject tempLevelObject;

				// Captured before OK clears the cell, so the old object can be put back if the
				// edited one does not fit.
				tempLevelObject = GameManager.Instance.Model[currentPoint];
                if (editorLevelObject != null)
                {
                    if (GUI.Button(new Rect(x + 10, y + 390, 100, 20), "OK"))
                    {
                        // The cell is cleared first, so AvailablePoint tests the edited object
                        // without the old one in the way. If it does not fit, the old object's
                        // Parent is created again, and if the cell held nothing it stays empty.
                        GameManager.Instance.Model.ClearLevelObject(currentPoint);
                        if (GameManager.Instance.Model.AvailablePoint(currentPoint, editorLevelObject))
                            GameManager.Instance.Model.CreateLevelObject(currentPoint, editorLevelObject.Copy());
                        else if(tempLevelObject != null)
                            GameManager.Instance.Model.CreateLevelObject(currentPoint, tempLevelObject.Parent);

						// Clearing the draft makes the next draw reload the object from the model.
						this.editorLevelObject = null;
                    }
                    if (GUI.Button(new Rect(x + 115, y + 390, 100, 20), "Destroy"))
                    {
                        this.editorLevelObject = null;
                        GameManager.Instance.Model.DestroyLevelObject(currentPoint);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the tile it was given unless the user picks another type, in which case it returns a
    /// new Tile of that type. A null tile draws nothing and returns null.
    /// </summary>
    private Tile DrawTile(Tile tile, int x, int y)
    {
        if (tile != null)
        {
            GUI.Box(new Rect(x, y, 300, 400), "Tile");
            string[] tileTypes = System.Enum.GetNames(typeof(TileType));
            GUI.Box(new Rect(x + 5, y + 25, 290, 200), string.Empty);

            tileScroll = GUI.BeginScrollView(new Rect(x + 5, y + 25, 290, 200), tileScroll, new Rect(0, 0, 270, tileTypes.Length * 20));

            for (int i = 0; i < tileTypes.Length; i++)
            {
                bool toggleValue = tile.Type.ToString() == tileTypes[i];
                // Clicking an unchecked type makes Toggle return true while toggleValue is false,
                // which creates the new tile. Clicking the checked type returns false and is
                // ignored, so a type cannot be unchecked to leave no type.
                if (GUI.Toggle(new Rect(0, i * 20, 290, 20), toggleValue, tileTypes[i]))
                {
                    if (!toggleValue)
                    {
                        TileType newTileType = (TileType)System.Enum.Parse(typeof(TileType), tileTypes[i]);
                        tile = new Tile(newTileType);
                    }
                }
            }

            GUI.EndScrollView();
        }
        return tile;
    }

    /// <summary>
    /// Always returns a new LevelObject built from the chosen name, type, direction and size, even
    /// when nothing changed; a null input returns null. Length and Width are shown but cannot be
    /// edited here.
    /// </summary>
    private LevelObject DrawLevelObject(LevelObject levelObject, int x, int y)
    {
        if (levelObject != null)
        {
            GUI.Box(new Rect(x, y, 300, 400), "LevelObject [" + levelObject.Name + "]");
            
            string[] levelObjectTypes = System.Enum.GetNames(typeof(LevelObjectType));
            string levelObjectName = levelObject.Name;
            LevelObjectDirection availableDirection = levelObject.AvailableDirection;
            LevelObjectType levelObjectType = levelObject.Type;

            GUI.Label(new Rect(x + 5, y + 25, 60, 20), "Length : " + levelObject.Length.ToString());
            GUI.Label(new Rect(x + 5, y + 45, 100, 20), "Width : " + levelObject.Width.ToString());

            GUI.Box(new Rect(x + 5, y + 70, 290, 200), string.Empty);
            levelObjectScroll = GUI.BeginScrollView(new Rect(x + 5, y + 70, 290, 200), levelObjectScroll, new Rect(0, 0, 270, levelObjectTypes.Length * 20));

            for (int i = 0; i < levelObjectTypes.Length; i++)
            {
                bool toggleValue = levelObject.Type.ToString() == levelObjectTypes[i];
                if (GUI.Toggle(new Rect(0, i * 20, 270, 20), toggleValue, levelObjectTypes[i]))
                {
                    if (!toggleValue)
                    {
                        levelObjectType = (LevelObjectType)System.Enum.Parse(typeof(LevelObjectType), levelObjectTypes[i]);
                    }
                }
            }

            GUI.EndScrollView();

            GUI.Box(new Rect(x + 5, y + 275, 290, 60), string.Empty );

            if (GUI.Toggle(new Rect(x + 5, y + 275, 190, 20), levelObject.AvailableDirection == LevelObjectDirection.Horizontal, LevelObjectDirection.Horizontal.ToString()) && levelObject.AvailableDirection != LevelObjectDirection.Horizontal)
            {
                // Rotate changes the model right away, before OK. The draft's direction changes
                // only if Rotate returns true, so a failed rotation leaves both the draft and the
                // model as they were.
                if (currentPoint != null && GameManager.Instance.Model.Rotate(currentPoint))
                {
                    availableDirection = LevelObjectDirection.Horizontal;
                }
            }
            if (GUI.Toggle(new Rect(x + 5, y + 295, 190, 20), levelObject.AvailableDirection == LevelObjectDirection.Vertical, LevelObjectDirection.Vertical.ToString()) && levelObject.AvailableDirection != LevelObjectDirection.Vertical)
            {
                if (currentPoint != null && GameManager.Instance.Model.Rotate(currentPoint))
                {
                    availableDirection = LevelObjectDirection.Vertical;
                }
            }

            // A turn swaps Length and Width, as the rotation in the model does.
            bool turned = availableDirection != levelObject.AvailableDirection;
            // For example, a Horizontal object with Length 2 and Width 1, turned Vertical, returns
            // with Length 1 and Width 2.
            levelObject = new LevelObject(levelObjectName, turned ? levelObject.Width : levelObject.Length, turned ? levelObject.Length : levelObject.Width, levelObjectType, availableDirection);
        }
        return levelObject;
    }

    private void DrawNewMap(int x, int y)
    {
        GUI.Box(new Rect(x, y, 300, 230), "New Map");
		// The text is rebuilt from the int fields on every call. Input that fails to parse, such
		// as an empty field, is replaced by the last parsed value on the next draw.
		string modelLengthString = modelLength.ToString();
		string modelWidthString = modelWidth.ToString();
		string modelOptimalTurnsString = modelOptimalTurns.ToString();
		string modelSilverString = modelSilver.ToString();
		string modelGoldString = modelGold.ToString();

		GUI.Label(new Rect(x + 5, y + 25, 100, 20), "Length : ");
		modelLengthString = GUI.TextField(new Rect(x + 110, y + 25, 100, 20), modelLengthString);

		GUI.Label(new Rect(x + 5, y + 45, 100, 20), "Width : ");
		modelWidthString = GUI.TextField(new Rect(x + 110, y + 45, 100, 20), modelWidthString);

		GUI.Label(new Rect(x + 5, y + 65, 100, 20), "Optimal Turns : ");
		modelOptimalTurnsString = GUI.TextField(new Rect(x + 110, y + 65, 100, 20), modelOptimalTurnsString);

		GUI.Label(new Rect(x + 5, y + 85, 100, 20), "Silver : ");
		modelSilverString = GUI.TextField(new Rect(x + 110, y + 85, 100, 20), modelSilverString);

		GUI.Label(new Rect(x + 5, y + 105, 100, 20), "Gold : ");
		modelGoldString = GUI.TextField(new Rect(x + 110, y + 105, 100, 20), modelGoldString);

		// The values are parsed in order and the first failure stops the rest. If Width fails,
		// Length is already updated while Width, turns, silver and gold keep their old values.
		try
		{
			this.modelLength = int.Parse(modelLengthString);
			this.modelWidth = int.Parse(modelWidthString);
			this.modelOptimalTurns = int.Parse(modelOptimalTurnsString);
			this.modelSilver = int.Parse(modelSilverString);
			this.modelGold = int.Parse(modelGoldString);
		}
		catch
		{ }

		if (GUI.Button(new Rect(x + 5, y + 135, 100, 20), "OK"))
		{
            // A new engine replaces the model, so the old selection and drafts are dropped: they
            // point into the map that was just replaced.
            GameManager.Instance.Init(new GameEngine(modelLength, modelWidth, modelOptimalTurns, modelSilver, modelGold));
			this.currentType = InspectorEditType.Map;
            Unlink();
            this.currentPoint = null;
		}
		if (GUI.Button(new Rect(x + 110, y + 135, 100, 20), "Cancel"))
		{
			// Cancel returns to Map Info and leaves the model and the typed values as they are.
			this.currentType = InspectorEditType.Map;
		}
    }

    private GameEngine DrawMapInfo(GameEngine gameEngine, int x, int y)
    {
        if (gameEngine != null)
        {
            GUI.Box(new Rect(x, y, 300, 230), "Map Info");

            // The fields are reloaded from the engine on every call and written back at the end of
            // the same call. An edit takes effect as soon as it parses, with no OK button.
            this.modelOptimalTurns = gameEngine.OptimalTurns;
            this.modelSilver = gameEngine.Silver;
            this.modelGold = gameEngine.Gold;

            string modelOptimalTurnsString = gameEngine.OptimalTurns.ToString();
            string modelSilverString = gameEngine.Silver.ToString();
            string modelGoldString = gameEngine.Gold.ToString();

            GUI.Label(new Rect(x + 5, y + 25, 100, 20), "Optimal Turns : ");
            modelOptimalTurnsString = GUI.TextField(new Rect(x + 110, y + 25, 100, 20), modelOptimalTurnsString);

            GUI.Label(new Rect(x + 5, y + 45, 100, 20), "Silver : ");
            modelSilverString = GUI.TextField(new Rect(x + 110, y + 45, 100, 20), modelSilverString);

            GUI.Label(new Rect(x + 5, y + 65, 100, 20), "Gold : ");
            modelGoldString = GUI.TextField(new Rect(x + 110, y + 65, 100, 20), modelGoldString);

            try
            {
                this.modelOptimalTurns = int.Parse(modelOptimalTurnsString);
                this.modelSilver = int.Parse(modelSilverString);
                this.modelGold = int.Parse(modelGoldString);
            }
            catch
            { }

            gameEngine.OptimalTurns = this.modelOptimalTurns;
            gameEngine.Silver = this.modelSilver;
            gameEngine.Gold = this.modelGold;
        }
		return gameEngine;
    }

    private void DrawSaveMenu(int x, int y)
    {
        GUI.Box(new Rect(x, y, 300, 230), "Save");

		GUI.Label(new Rect(x + 5, y + 25, 100, 20), "Map Name : ");
		// mapName is a field, so the last typed name is still there the next time Save opens.
		mapName = GUI.TextField(new Rect(x + 5, y + 45, 290, 20), mapName);

		if (GUI.Button(new Rect(x + 5, y + 70, 100, 20), "Save"))
		{
            // mapName goes to Save as typed; the convertor adds ".xml", so the map shows in the
            // Load list.
            Save(mapName);
            this.currentType = InspectorEditType.Map;
		}
		if (GUI.Button(new Rect(x + 110, y + 70, 100, 20), "Cancel"))
		{
			this.currentType = InspectorEditType.Map;
		}
    }

    private void DrawLoadMenu(int x, int y)
    {
        GUI.Box(new Rect(x, y, 300, 300), "Load");
        List<string> loadMaps = new List<string>();
        // Filtered before the search field is drawn, so a changed pattern narrows the list on the
        // next GUI call. Contains is case-sensitive.
        foreach(string map in GetAllMaps()) {
            if (map.Contains(loadMapFindPattern))
                loadMaps.Add(map);
        }

        GUI.Label(new Rect(x + 5, y + 25, 100, 20), "Search : ");
        loadMapFindPattern = GUI.TextField(new Rect(x + 5, y + 45, 290, 20), loadMapFindPattern);

        GUI.Box(new Rect(x + 5, y + 70, 290, 200), string.Empty);

        // Each map takes a 20-pixel row, so the scroll content is Count × 20 pixels high, for
        // example 60 for three maps.
        loadMapsScroll = GUI.BeginScrollView(new Rect(x + 5, y + 70, 290, 200), loadMapsScroll, new Rect(0, 0, 270, loadMaps.Count * 20));

        for (int i = 0; i < loadMaps.Count; i++) { 
            if(GUI.Button(new Rect(0, i * 20, 270, 20), loadMaps[i])) {
                // Loads the name without ".xml" as returned by GetAllMaps and leaves currentPoint
                // and the drafts as they were.
                Load(loadMaps[i]);
                this.currentType = InspectorEditType.Map;
            }
        }

        GUI.EndScrollView();

        if (GUI.Button(new Rect(x + 5, y + 275, 100, 20), "Cancel"))
		{
			this.currentType = InspectorEditType.Map;
		}
    }

    #endregion // Drawing Methods
}
