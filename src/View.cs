/*
 * Builds and animates the 3D board for GameManager's model. Init wipes earlier objects, lays one
 * tile object per model tile and one model object per parent level object, then restarts the event
 * loop. Other code passes changes to Handler, which queues them; HandlerEvents runs them one at a
 * time in arrival order, each Apply method updating the scene and the grid and gridObjects arrays
 * that map cells to GameObjects. GetPosition maps cells to world space, with models 0.5 units
 * above their tile. Menu.LVL selects sound, decor and win animation from four groups that repeat
 * every four levels from 1 to 40.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class View : MonoBehaviour
{
    public GameGUI gameGUI;
    public Transform beginPosition;
    public GameObject gridItemPrefab;
    /// <summary>
    /// World distance between neighbouring cells, used by GetPosition and CreateTempModel.
    /// </summary>
    public float offset = 1;
    public GameObject itemPrefabTemp;
	public GameObject arrowPrefabTemp;
	/// <summary>
	/// Seconds a move animation takes; zero or less makes ApplyMoveEvent place objects instantly.
	/// </summary>
	public float moveTime = 0;
	/// <summary>
	/// When true, locked tiles stay visible in black and win events do nothing.
	/// </summary>
	public bool isEditor = false;
    /// <summary>
    /// True while HandlerEvents is running a dequeued event, false on frames with no event in
    /// flight.
    /// </summary>
    public bool IsProcess { get; private set; }

	/// <summary>
	/// One clip per level group; PlayVehi picks index (LVL - 1) mod 4.
	/// </summary>
	public AudioClip[] Vehi = new AudioClip[4] ;
	/// <summary>
	/// Reset to zero by Init and lowered by one for each handled move event, even when no object
	/// sat at the source cell.
	/// </summary>
	public static int COUNTER=0;  

	/// <summary>
	/// Maps levels 1 to 40 to a clip by their place in the repeating group of four, e.g. level 14
	/// gives Vehi[1]; any other level plays whatever clip was already set.
	/// </summary>
	public void PlayVehi()
	{
		if (Menu.LVL == 1 || Menu.LVL == 5 || Menu.LVL == 9 || Menu.LVL == 13 || Menu.LVL == 17 || Menu.LVL == 21 || Menu.LVL == 25 || Menu.LVL == 29 || Menu.LVL == 33 || Menu.LVL == 37)
		{
			gameObject.audio.clip = Vehi[0];
		}
		else if (Menu.LVL == 2 || Menu.LVL == 6 || Menu.LVL == 10 || Menu.LVL == 14 || Menu.LVL == 18 || Menu.LVL == 22 || Menu.LVL == 26 || Menu.LVL == 30 || Menu.LVL == 34 || Menu.LVL == 38)
		{
			gameObject.audio.clip = Vehi[1];
		}
		else if (Menu.LVL == 3 || Menu.LVL == 7 || Menu.LVL == 11 || Menu.LVL == 15 || Menu.LVL == 19 || Menu.LVL == 23 || Menu.LVL == 27 || Menu.LVL == 31 || Menu.LVL == 35 || Menu.LVL == 39)
		{
			gameObject.audio.clip = Vehi[2];
		}
		else if (Menu.LVL == 4 || Menu.LVL == 8 || Menu.LVL == 12 || Menu.LVL == 16 || Menu.LVL == 20 || Menu.LVL == 24 || Menu.LVL == 28 || Menu.LVL == 32 || Menu.LVL == 36 || Menu.LVL == 40)
		{
			gameObject.audio.clip = Vehi[3];
		}

		gameObject.audio.Play ();
	}
	/// <summary>
	/// Model GameObjects indexed [y, x]; static so other classes can read the current board view.
	/// </summary>
	public static GameObject[,] gridObjects;
	/// <summary>
	/// Tile GameObjects, also indexed [y, x].
	/// </summary>
	private GameObject[,] grid;
	/// <summary>
	/// Scenery instance for the current level group, replaced by LoadDecor.
	/// </summary>
	public static GameObject decor;

	/// <summary>
	/// Static so it runs without a View instance; destroys the previous decor before loading decor1
	/// to decor4 from Resources by level group, e.g. level 7 loads decor/decor3.
	/// </summary>
	public static void LoadDecor()
	{
		string decorLoad = string.Empty;
		if (Menu.LVL == 1 || Menu.LVL == 5 || Menu.LVL == 9 || Menu.LVL == 13 || Menu.LVL == 17 || Menu.LVL == 21 || Menu.LVL == 25 || Menu.LVL == 29 || Menu.LVL == 33 || Menu.LVL == 37)
		{
			decorLoad = "decor/decor1";
		}
		else if (Menu.LVL == 2 || Menu.LVL == 6 || Menu.LVL == 10 || Menu.LVL == 14 || Menu.LVL == 18 || Menu.LVL == 22 || Menu.LVL == 26 || Menu.LVL == 30 || Menu.LVL == 34 || Menu.LVL == 38)
		{
			decorLoad = "decor/decor2";
		}
		else if (Menu.LVL == 3 || Menu.LVL == 7 || Menu.LVL == 11 || Menu.LVL == 15 || Menu.LVL == 19 || Menu.LVL == 23 || Menu.LVL == 27 || Menu.LVL == 31 || Menu.LVL == 35 || Menu.LVL == 39)
		{
			decorLoad = "decor/decor3";
		}
		else if (Menu.LVL == 4 || Menu.LVL == 8 || Menu.LVL == 12 || Menu.LVL == 16 || Menu.LVL == 20 || Menu.LVL == 24 || Menu.LVL == 28 || Menu.LVL == 32 || Menu.LVL == 36 || Menu.LVL == 40)
		{
			decorLoad = "decor/decor4";
		}

		Destroy(decor);
		decor = Instantiate(Resources.Load(decorLoad)) as GameObject;

		GameEngine.IDLE_ANIM();
	}

	/// <summary>
	/// Sets this view's and the Swipe object's volume from the saved SoundsVolume preference, which
	/// PlayerPrefs returns as 0 if never saved. A GameObject named Swipe must exist in the scene,
	/// or GetComponent is called on null.
	/// </summary>
	public void Awake()
	{

		LoadDecor ();
		gameObject.audio.volume = PlayerPrefs.GetFloat ("SoundsVolume");
		SWIPE_GO = GameObject.Find ("Swipe");
		SWIPE_AS = SWIPE_GO.GetComponent<AudioSource> ();
		SWIPE_AS.volume = PlayerPrefs.GetFloat ("SoundsVolume");

	}

	/// <summary>
	/// Shared handles to the Swipe object and its AudioSource, set in Awake.
	/// </summary>
	public static GameObject SWIPE_GO;
	public static AudioSource SWIPE_AS;

    /// <summary>
    /// FIFO queue filled by Handler and drained by HandlerEvents.
    /// </summary>
    private Queue<IEvent> events = new Queue<IEvent>();

    /// <summary>
    /// Old objects are destroyed before the arrays are replaced, and StopAllCoroutines ends any
    /// earlier HandlerEvents loop and running event so only one loop drains the queue. Events
    /// already queued stay and run on the new board.
    /// </summary>
    public void Init()
    {
		COUNTER = 0;
        Clear();
        grid = new GameObject[GameManager.Instance.Model.Width, GameManager.Instance.Model.Length];
		gridObjects = new GameObject[GameManager.Instance.Model.Width, GameManager.Instance.Model.Length];

        FillGrid();
        FillGridObjects();

        StopAllCoroutines();
        StartCoroutine(HandlerEvents());

        gameGUI.Init();
    }

    /// <summary>
    /// Destroys every tile and model object; the arrays are reallocated only by Init.
    /// </summary>
    public void Clear()
    {
        Clear(grid);
		Clear(gridObjects);
    }

	public Vector3 GetPosition (Point position)
	{
			return GetPosition (position.X, position.Y);
	}

    /// <summary>
    /// Column x runs along world +x and row y along world -z at beginPosition's height; with
    /// beginPosition at the origin and offset 1, (2, 3) gives (2, 0, -3).
    /// </summary>
    public Vector3 GetPosition(int x, int y)
    {
        return new Vector3(beginPosition.position.x + x * offset, beginPosition.position.y, beginPosition.position.z - y * offset);
    }
    
	/// <summary>
	/// Builds an empty root named Model at startPosition holding one itemPrefabTemp per cell of the
	/// object's Width by Length footprint, i stepping along -z and j along +x, offset apart.
	/// </summary>
	private GameObject CreateTempModel (Vector3 startPosition, LevelObject levelObject)
	{
			GameObject ob = new GameObject ("Model");
			ob.transform.position = startPosition;
			for (int i = 0; i < levelObject.Width; i++)
				for (int j = 0; j < levelObject.Length; j++) {
						GameObject ob1 = Instantiate (itemPrefabTemp) as GameObject;
						ob1.transform.parent = ob.transform;
						ob1.transform.localPosition = new Vector3 (j * offset, 0, -i * offset);
						ob1.transform.localRotation = Quaternion.identity;
				}
			return ob;
	}

    /// <summary>
    /// The outer loop runs over Width and the inner over Length, and the cell is passed as (y, x),
    /// so the tile at column inner, row outer lands in grid[outer, inner], matching the array's
    /// Width by Length shape.
    /// </summary>
    private void FillGrid()
    {
        for (int x = 0; x < GameManager.Instance.Model.Width; x++)
        {
            for (int y = 0; y < GameManager.Instance.Model.Length; y++)
            {
                Tile tile = GameManager.Instance.Model.GetTile(y, x);
                CreateTile(y, x, tile);
            }
        }
    }

	/// <summary>
	/// Same traversal as FillGrid; only cells whose level object reports IsParent get a model,
	/// other occupied cells get none.
	/// </summary>
	private void FillGridObjects ()
	{
			for (int x = 0; x < GameManager.Instance.Model.Width; x++) {
					for (int y = 0; y < GameManager.Instance.Model.Length; y++) {
							LevelObject levelObject = GameManager.Instance.Model [y, x];
							if (levelObject != null && levelObject.IsParent) {
									CreateModel (y, x, levelObject);
							}
					}
			}
	}
    
	/// <summary>
	/// Uses the same [y, x] indexing as every other access to gridObjects.
	/// </summary>
	private void DestroyModel (int x, int y)
	{
			if (gridObjects [y, x] != null)
					Destroy (gridObjects [y, x]);
	}

    /// <summary>
    /// Replaces any model in the cell: loads the prefab by the object's Name (ObjectManager falls
    /// back to its default), places it at the cell raised by itemOffset, parents it under the View
    /// and turns it to AvailableDirection.
    /// </summary>
    private GameObject CreateModel(int x, int y, LevelObject levelObject)
    {
		DestroyModel (x, y);
		GameObject ob1 = ObjectManager.Instance.GetModel (levelObject.Name) ;
		GameObject ob = Instantiate (ob1, GetPosition (x, y), Quaternion.identity) as GameObject;
		ob.transform.position -=  itemOffset;
		ob.transform.parent = transform;
		SetRotation (ob, levelObject.AvailableDirection);
		gridObjects [y, x] = ob;
		return ob;
    }

	/// <summary>
	/// Subtracting this raises models 0.5 units above their tile; ApplyMoveEvent applies the same
	/// shift so moved models keep that height.
	/// </summary>
	Vector3 itemOffset = new Vector3 (0, -0.5f, 0);

    /// <summary>
    /// A null tile leaves the cell untouched and returns null; otherwise any old tile object is
    /// replaced by a fresh gridItemPrefab instance.
    /// </summary>
    private GameObject CreateTile(int x, int y, Tile tile)
    {
        GameObject ob = null;
        if (tile != null)
        {
            if (grid[y, x] != null)
                Destroy(grid[y, x]);

            GameObject ob1 = Instantiate(gridItemPrefab, GetPosition(x, y), Quaternion.identity) as GameObject;
            ob1.transform.parent = transform;
		
            // Tags the tile with its cell: a GridInfo already in the prefab is initialised, else
            // one is added on the first child collider; a prefab with neither gets no tag.
            GridInfo info = ob1.GetComponentInChildren<GridInfo>();
            if (info != null)
            {
                info.Init(new Point(x, y));
            }
            else
            {
                Collider collider = ob1.GetComponentInChildren<Collider>();
                if (collider != null)
                {
                    GridInfo gridInfo = collider.gameObject.AddComponent<GridInfo>();
                    gridInfo.Init(new Point(x, y));
                }
            }
            // Exit tiles turn red; locked tiles turn black and, outside the editor, are destroyed
            // at once, while grid still receives the object reference.
            if (tile.Type == TileType.Exit)
            {
                SetColor(ob1, Color.red);
            }
            else if (tile.Type == TileType.Locked)
            {
                SetColor(ob1, Color.black);
                if (!isEditor)
                {
                    Destroy(ob1);
                }
            }
            ob = ob1;
            grid[y, x] = ob1;
        }
        return ob;
    }

    /// <summary>
    /// Reading .material gives this renderer its own material copy, so other tiles keep their
    /// colour; only the first MeshRenderer found is tinted.
    /// </summary>
    private void SetColor(GameObject obj, Color color)
    {
        MeshRenderer mesh = obj.GetComponentInChildren<MeshRenderer>();
        if (mesh != null)
        {
            mesh.material.color = color;
        }
    }

    /// <summary>
    /// A null matrix, as before the first Init, is skipped.
    /// </summary>
    private void Clear(GameObject[,] matrix)
    {
        if (matrix != null)
        {
            foreach (GameObject item in matrix)
            {
                if (item != null)
                {
                    Destroy(item);
                }
            }
        }   
    }

    /// <summary>
    /// Runs for the View's lifetime: takes at most one event per pass, waits until that event's
    /// coroutine has fully finished, then yields a frame, so animations play strictly one after
    /// another in arrival order.
    /// </summary>
    private IEnumerator HandlerEvents()
    {

        while (true)
        {

            if (events.Count > 0)
            {
                IsProcess = true;
                // The nested StartCoroutine suspends this loop until the event's coroutine and
                // everything it starts have completed.
                yield return StartCoroutine(EventParse(events.Dequeue()));
            }
            IsProcess = false;
			yield return null;
        }
    }

    /// <summary>
    /// Only queues the event; the scene changes when HandlerEvents reaches it, at the earliest on
    /// its next pass.
    /// </summary>
    public void Handler(IEvent aEvent)
    {
        events.Enqueue(aEvent);
    }

    /// <summary>
    /// Dispatches on the runtime event type; a type not listed here finishes at once with no
    /// effect.
    /// </summary>
    private IEnumerator EventParse(IEvent aEvent)
    {

        if (aEvent is MoveEvent)
        {
            yield return StartCoroutine(ApplyMoveEvent(aEvent as MoveEvent));
        }
        else if (aEvent is WinEvent)
        {
            yield return StartCoroutine(ApplyWinEvent(aEvent as WinEvent));
        }
        else if (aEvent is RotateEvent)
        {
            yield return StartCoroutine(ApplyRotateEvent(aEvent as RotateEvent));
        }
        else if (aEvent is CreateEvent)
        {
            yield return StartCoroutine(ApplyCreateEvent(aEvent as CreateEvent));
        }
        else if (aEvent is CreateTileEvent)
        {
            yield return StartCoroutine(ApplyCreateTileEvent(aEvent as CreateTileEvent));
        }
        else if (aEvent is DestroyLevelObjectEvent)
        {
            yield return StartCoroutine(ApplyDestroyLevelObjectEvent(aEvent as DestroyLevelObjectEvent));
        }
    }

    /// <summary>
    /// gridObjects is updated before the animation starts, so events run later find the object at
    /// its new cell; an empty source cell moves nothing.
    /// </summary>
    private IEnumerator ApplyMoveEvent(MoveEvent aEvent)
	{
		View.COUNTER--;
        Point from = aEvent.FromPosition;
        Point to = aEvent.ToPosition;
        GameObject moveObj = gridObjects[from.Y, from.X];
        if (moveObj != null)
        {
			Vector3 fromPosition = GetPosition (from);
			fromPosition -= itemOffset;
			Vector3 toPosition = GetPosition (to);
			toPosition -= itemOffset;
			
			gridObjects[from.Y, from.X] = null;
            gridObjects[to.Y, to.X] = moveObj;
			
			Transform moveObjTransform = moveObj.transform;


		        // The loop below moves the object a step a frame and reaches toPosition when
		        // moveTime has passed.
		        if (moveTime > 0)
		        {
			        float timer = 0;
			        // MoveFinished stays false during the tween and turns true only if the object
			        // ends within 0.2 units of the target; with moveTime zero or less it keeps its
			        // old value.
			        MoveFinished = false;
				
			        while (timer < moveTime)
			        {
				        timer += Time.deltaTime;
				        // Vector3.Lerp clamps the factor to 1, so an overshooting timer still
				        // lands on toPosition; e.g. moveTime 0.5 with 0.1 s frames arrives after
				        // about five frames.
				        moveObjTransform.position = Vector3.Lerp(fromPosition, toPosition, timer / moveTime);
				        yield return 0;
			        }
			        if(Vector3.Distance(moveObjTransform.position,toPosition) <= 0.2f){
				        MoveFinished=true;
			        }

				
		        }
		        // Snaps exactly onto the target whatever the tween left.
		        moveObjTransform.position = toPosition;
        }
        yield return 0;
	}
	
	public static bool MoveFinished;


	/// <summary>
	/// Picks the scenery object for Menu.LVL's group and restarts its idle clip from the beginning;
	/// GameObject.Find returns null if no active object has that name.
	/// </summary>
	public static void RestartLevelAnimation(int level)
	{
		string sceneName = string.Empty;
		if (Menu.LVL == 1 || Menu.LVL == 5 || Menu.LVL == 9 || Menu.LVL == 13 || Menu.LVL == 17 || Menu.LVL == 21 || Menu.LVL == 25 || Menu.LVL == 29 || Menu.LVL == 33 || Menu.LVL == 37)
		{

			sceneName = "parking_scene";
		}
		else if (Menu.LVL == 2 || Menu.LVL == 6 || Menu.LVL == 10 || Menu.LVL == 14 || Menu.LVL == 18 || Menu.LVL == 22 || Menu.LVL == 26 || Menu.LVL == 30 || Menu.LVL == 34 || Menu.LVL == 38)
		{

			sceneName = "airport_scene";
		}
		else if (Menu.LVL == 3 || Menu.LVL == 7 || Menu.LVL == 11 || Menu.LVL == 15 || Menu.LVL == 19 || Menu.LVL == 23 || Menu.LVL == 27 || Menu.LVL == 31 || Menu.LVL == 35 || Menu.LVL == 39)
		{
			sceneName = "trainstation_scene";
		}
		else if (Menu.LVL == 4 || Menu.LVL == 8 || Menu.LVL == 12 || Menu.LVL == 16 || Menu.LVL == 20 || Menu.LVL == 24 || Menu.LVL == 28 || Menu.LVL == 32 || Menu.LVL == 36 || Menu.LVL == 40)
		{
			sceneName = "shipyard_scene";
		}
		GameObject scene = GameObject.Find (sceneName);
		scene.animation.Rewind("idle");
		scene.animation.Play("idle");
	}

	private IEnumerator WaitForSeconds(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
    }
	
	/// <summary>
	/// Polls every 0.2 s; the do-while waits at least one step even if the clip has already
	/// stopped. The object must be findable by name.
	/// </summary>
	private IEnumerator WaitForAnimation(string GameObjName, string AnimationName){
        GameObject ob = GameObject.Find(GameObjName);
        
		
		do{
			yield return StartCoroutine(WaitForSeconds(0.2f));
		} while (ob.animation.IsPlaying(AnimationName));
		
	}
	
	/// <summary>
	/// PlayQueued starts the clip after whatever this object is already playing, then this waits
	/// until the clip is no longer playing.
	/// </summary>
	private IEnumerator Animate(string GameObjName, string AnimationName){
		
		GameObject ob = GameObject.Find(GameObjName);
		
		
		ob.animation.PlayQueued(AnimationName);
		yield return StartCoroutine(WaitForAnimation(GameObjName,AnimationName));
		
		
	}

	
	/// <summary>
	/// Only outside the editor: plays the group's vehicle sound, then runs the forklift's two
	/// clips, the vehicle scene's usa clip and its go clip, each waiting for the last, while box2
	/// is hidden and box_place is shown and hidden in between. The fourth group reuses the truck
	/// forklift clips with the shipyard scene.
	/// </summary>
	private IEnumerator ApplyWinEvent(WinEvent aEvent) {
		if (!isEditor)
		{
			PlayVehi();		

			string anim_dus = string.Empty;
			string anim_intors = string.Empty;
			string vehicleScene = string.Empty;

			if (Menu.LVL == 1 || Menu.LVL == 5 || Menu.LVL == 9 || Menu.LVL == 13 || Menu.LVL == 17 || Menu.LVL == 21 || Menu.LVL == 25 || Menu.LVL == 29 || Menu.LVL == 33 || Menu.LVL == 37)
			{
				anim_dus = "dus_truck";
				anim_intors = "intors_truck";
				vehicleScene = "parking_scene";
			}
			else if (Menu.LVL == 2 || Menu.LVL == 6 || Menu.LVL == 10 || Menu.LVL == 14 || Menu.LVL == 18 || Menu.LVL == 22 || Menu.LVL == 26 || Menu.LVL == 30 || Menu.LVL == 34 || Menu.LVL == 38)
			{
				anim_dus = "dus_plane";
				anim_intors = "intors_plane";
				vehicleScene = "airport_scene";
			}
			else if (Menu.LVL == 3 || Menu.LVL == 7 || Menu.LVL == 11 || Menu.LVL == 15 || Menu.LVL == 19 || Menu.LVL == 23 || Menu.LVL == 27 || Menu.LVL == 31 || Menu.LVL == 35 || Menu.LVL == 39)
			{
				anim_dus = "dus_train";
				anim_intors = "intors_train";
				vehicleScene = "trainstation_scene";
			}
			else if (Menu.LVL == 4 || Menu.LVL == 8 || Menu.LVL == 12 || Menu.LVL == 16 || Menu.LVL == 20 || Menu.LVL == 24 || Menu.LVL == 28 || Menu.LVL == 32 || Menu.LVL == 36 || Menu.LVL == 40)
			{
				anim_dus = "dus_truck";
				anim_intors = "intors_truck";
				vehicleScene = "shipyard_scene";
			}


			yield return StartCoroutine(Animate("forklift_finish", anim_dus));
			
			GameObject ob = GameObject.Find("box2");
			ob.renderer.enabled = false;
			ob = GameObject.Find("box_place");
			ob.renderer.enabled = true;
			
			yield return StartCoroutine(Animate("forklift_finish", anim_intors));
			
			yield return StartCoroutine(Animate(vehicleScene, "usa"));

			ob = GameObject.Find("box_place");
			ob.renderer.enabled = false;
			
			yield return StartCoroutine(Animate(vehicleScene, "go"));
			

			// iTween fades this audio to silence over one second, then calls StopSound by name, so
			// renaming StopSound breaks the volume reset.
			iTween.AudioTo(gameObject, iTween.Hash("audiosource", gameObject.audio, "oncomplete", "StopSound", "volume", 0f, "easetype", "easeOutQuart", "time", 1f));
			
			gameGUI.Message = aEvent.Message;
			
			// Stops every coroutine on this View, including HandlerEvents, so queued events wait
			// until Init restarts the loop; the iTween fade runs on its own component and keeps
			// going.
			StopAllCoroutines ();
			
			yield return null;
		}
	}

	/// <summary>
	/// Stops playback and restores the saved volume after the fade.
	/// </summary>
	void StopSound()
	{
		gameObject.audio.Stop ();
		gameObject.audio.volume = PlayerPrefs.GetFloat ("SoundsVolume");
	}
	
    
    /// <summary>
    /// Takes the direction from the model, not the event, so the model's cell must still hold a
    /// level object when this runs.
    /// </summary>
    private IEnumerator ApplyRotateEvent(RotateEvent aEvent)
    {
        GameObject rotateObj = gridObjects[aEvent.Position.Y, aEvent.Position.X];
        if (rotateObj != null)
        {
            SetRotation(rotateObj, GameManager.Instance.Model[aEvent.Position].AvailableDirection);
        }
        yield return null;
    }

    /// <summary>
    /// Draws the model's current object at the event position, replacing any old one; an empty
    /// model cell leaves the view unchanged.
    /// </summary>
    private IEnumerator ApplyCreateEvent(CreateEvent aEvent)
    {
        LevelObject levelObj = GameManager.Instance.Model[aEvent.Position];
        if (levelObj != null)
        {
            CreateModel(aEvent.Position.X, aEvent.Position.Y, levelObj);
        }
        yield return null;
    }

    /// <summary>
    /// Rebuilds the tile object at the event position from the model; a null tile leaves the view
    /// unchanged.
    /// </summary>
    private IEnumerator ApplyCreateTileEvent(CreateTileEvent aEvent) 
    {
        Tile tile = GameManager.Instance.Model.GetTile(aEvent.Position);
        if (tile != null)
        {
            CreateTile(aEvent.Position.X, aEvent.Position.Y, tile);
        }
        yield return null;
    }

    /// <summary>
    /// Removes only the drawn model; the model data is not touched here.
    /// </summary>
    private IEnumerator ApplyDestroyLevelObjectEvent(DestroyLevelObjectEvent aEvent)
    {
		DestroyModel (aEvent.Position.X, aEvent.Position.Y);
        yield return null;
    }

    /// <summary>
    /// Horizontal keeps the prefab's default facing, Vertical turns it 90 degrees about the y axis,
    /// both relative to the View parent.
    /// </summary>
    private void SetRotation(GameObject obj, LevelObjectDirection direction)
    {
        switch (direction)
        {
            case LevelObjectDirection.Horizontal:
				obj.transform.localRotation = Quaternion.identity;
                break;
            case LevelObjectDirection.Vertical:
                obj.transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
                break;
        }
    }
}
