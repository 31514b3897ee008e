/*
 * Runs a sliding-block puzzle board: a grid of tiles and a parallel grid of pieces, both indexed
 * [row, column], with row y below Width and column x below Length. A piece covering several cells
 * is stored as itself in its lowest-indexed anchor cell and as zero-sized placeholders in its
 * other cells, and each placeholder's Parent points to the anchor object. Moves, teleports and
 * rotations lift the whole footprint with ClearLevelObject, try to place it again through
 * SetLevelObjectToPoint and Available, and put it back at the old anchor when that fails.
 * Successful changes are reported to registered handlers as events, and when the MyCar piece
 * reaches an Exit tile, Win grades TurnCount against the turn thresholds. Several fields are
 * static and shared by every engine instance, among them gridObjects, LastDir, medal, FINISH and
 * SuccessMove. The file also holds the piece, point and tile types and a component that lines up
 * model prefabs in the scene.
 */
using System;
using UnityEngine;
	public class GameEngine
	{
	/// <summary>
	/// Set to true by Solve when the level is solved; nothing in this class sets it back to false.
	/// </summary>
	public static bool FINISH;
		public static GameObject SelGO = null;
		/// <summary>
		/// Result of the last Win: 1, 2 or 3 for the first, second or third threshold met, and 0
		/// when none was met.
		/// </summary>
		public static int medal = 0;
		/// <summary>
		/// Direction chosen by the last target-based Move that resolved one; it is kept even when
		/// that step is blocked.
		/// </summary>
		public static GameDirection LastDir;
		/// <summary>
		/// Static copies of the newest engine's Length and Width.
		/// </summary>
		public static int LE = 0;
		public static int WI = 0;
		public delegate void Handler(IEvent aEvent);
		/// <summary>
		/// Tiles indexed [y, x]; InitGrid fills every cell, and SetTileToPoint rejects null, so
		/// on-board cells never hold null.
		/// </summary>
		private Tile[,] grid;

		/// <summary>
		/// Pieces indexed [y, x]; because it is static, building a new engine replaces it for every
		/// reader.
		/// </summary>
		public static LevelObject[,] gridObjects;
		/// <summary>
		/// Cell object being moved or teleported, kept so that BadMove can put its parent back.
		/// </summary>
		private LevelObject currentLevelObject = null;
		public static LevelObject SelectedObject = null;
		public static GameObject SwipeGO = null;
		public static AudioSource SS = null;
		public int Length { get; private set; }
		public int Width { get; private set; }
		/// <summary>
		/// Selected cell, not necessarily the anchor; it is null when nothing is selected, and Turn
		/// then does nothing.
		/// </summary>
		public Point CurrentPoint { get; private set; }
		public bool IsPlay { get; private set; }
		public int OptimalTurns { get; set; }
		public int TurnCount { get; private set; }
		public int Silver { get; set; }
		public int Gold { get; set; }
		/// <summary>
		/// Cleared at the start of each target-based Move and set again only when a step lands.
		/// </summary>
		public static bool SuccessMove = true;
		private Handler handler;

		public GameEngine(int length, int width)
			: this(length, width, 0, 0, 0)
		{
		}

		public GameEngine(int length, int width, int optimalTurns, int silver, int gold)
		{
			OptimalTurns = optimalTurns;
			TurnCount = 0;

			Silver = silver;
			Gold = gold;

			this.Length = length;
			this.Width = width;
			
			LE = length;
			WI = width;
			
			// The arrays are sized [Width, Length], so the first index is the row y and the second
			// the column x; a board with Length 6 and Width 4 holds x 0 to 5 and y 0 to 3.
			grid = new Tile[Width, Length];
			gridObjects = new LevelObject[Width, Length];

			// Runs after the arrays are sized, since it fills every tile cell and then plays the
			// scene's idle animation.
			this.InitGrid();
		}
	
		public LevelObject this[Point point]
		{
			get
			{
				return this[point.X, point.Y];
			}
		}

		/// <summary>
		/// Returns the cell's own entry, which for a non-anchor cell is a zero-sized placeholder,
		/// so read Parent to get the whole piece; off-board positions give null.
		/// </summary>
		public LevelObject this[int x, int y]
		{
			get
			{
				LevelObject result = null;
				if (ValidatePosition(x, y))
				{
					if (gridObjects[y, x] != null)
					{
						result = gridObjects[y, x];
					}
				}
				return result;
			}
		}

		public Tile GetTile(Point point)
		{
			return this.GetTile(point.X, point.Y);
		}

		public Tile GetTile(int x, int y)
		{
			Tile result = null;
			if (ValidatePosition(x, y))
			{
				if (grid[y, x] != null)
					result = grid[y, x];
			}
			return result;
		}

		public void StartGame()
		{
			IsPlay = true;
		}

		public void AddHandler(Handler newHandler)
		{
			handler += newHandler;
		}

		public void Turn(Point position)
		{
			this.Turn(position.X, position.Y);
		}

		public void Turn(int x, int y)
		{
			if (ValidatePosition(x, y) && CurrentPoint != null)
				Move(CurrentPoint.X, CurrentPoint.Y, x, y);
		}

		public void Select(Point position)
		{
			Select(position.X, position.Y);
		}

		/// <summary>
		/// Off-board coordinates leave the selection as it is; an empty on-board cell clears both
		/// CurrentPoint and SelectedObject.
		/// </summary>
		public void Select(int x, int y)
		{
			if (ValidatePosition(x, y))
			{
				if(IsLevelObject(x, y))
				{
					CurrentPoint = new Point(x, y);
					// This may store a placeholder rather than the piece itself.
					SelectedObject = gridObjects[y,x];
				}
				else
				{
					CurrentPoint = null;
					SelectedObject = null;
				}
			}
		}

		public void DeSelect()
		{
			// SelectedObject is left as it was.
			CurrentPoint = null;
		}

		public bool AvailablePoint(Point position, LevelObject levelObject)
		{
			return this.AvailablePoint(position.X, position.Y, levelObject);
		}

		public bool AvailablePoint(int x, int y, LevelObject levelObject)
		{
			return Available(x, y, levelObject);
		}

		public bool IsLevelObject(Point position)
		{
			return this.IsLevelObject(position.X, position.Y);
		}

		public bool IsLevelObject(int x, int y)
		{
			bool result = false;
			if (ValidatePosition(x, y))
			{
				if (gridObjects[y, x] != null)
					result = true;
			}
			return result;
		}

		public bool SetTile(Point position, Tile tile)
		{
			return this.SetTile(position.X, position.Y, tile);
		}

		public bool SetTile(int x, int y, Tile tile)
		{
			return SetTileToPoint(x, y, tile);
		}

		public bool SetLevelObject(Point position, LevelObject levelObject)
		{
			return this.SetLevelObject(position.X, position.Y, levelObject);
		}

		public bool SetLevelObject(int x, int y, LevelObject levelObject)
		{
			return this.SetLevelObjectToPoint(x, y, levelObject);
		}

		public Point ClearLevelObject(Point position)
		{
			return this.ClearLevelObject(position.X, position.Y);
		}

		public bool CreateLevelObject(Point position, LevelObject levelObject)
		{
			return this.CreateLevelObject(position.X, position.Y, levelObject);
		}

		public bool CreateLevelObject(int x, int y, LevelObject levelObject)
		{
			bool result = false;
			if (SetLevelObject(x, y, levelObject))
			{
				CallHandler(new CreateEvent(new Point(x, y)));
				result = true;
			}
			return result;
		}

		public bool CreateTile(Point position, Tile tile)
		{
			return this.CreateTile(position.X, position.Y, tile);
		}

		public bool CreateTile(int x, int y, Tile tile)
		{
			bool result = false;
			if (SetTile(x, y, tile))
			{
				CallHandler(new CreateTileEvent(new Point(x, y)));
				result = true;
			}
			return result;
		}

		public bool DestroyLevelObject(Point position)
		{
			return this.DestroyLevelObject(position.X, position.Y);
		}

		public bool DestroyLevelObject(int x, int y)
		{
			bool result = false;
			Point point = ClearLevelObject(x, y);
			if (point != null)
			{
				CallHandler(new DestroyLevelObjectEvent(point));
				result = true;
			}
			return result;
		}

		public bool ValidatePosition(Point position)
		{
			return this.ValidatePosition(position.X, position.Y);
		}

		public bool ValidatePosition(int x, int y)
		{
			return (x >= 0 && x < Length) && (y >= 0 && y < Width);
		}

		public bool ValidatePositionForNewLevelObject(int x, int y)
		{
			// GetTile does its own bounds check and returns null off-board, and the && order keeps
			// gridObjects from being read out of range.
			Tile tile = GetTile(x, y);
			return ValidatePosition(x, y) && gridObjects[y, x] == null && tile != null && tile.Type != TileType.Locked;
		}

		/// <summary>
		/// Turns a target cell into one step along the piece's axis: only the sign of the
		/// difference on that axis matters, so a horizontal piece at x 2 aimed at x 6 moves right
		/// by one cell. A target that differs only off the axis gives None, and nothing moves.
		/// </summary>
		public bool Move(int x, int y, int nextX, int nextY)
		{
			// Reset before any check, so callers see false after any rejected attempt.
			SuccessMove = false;
			bool result = false;
			if (ValidatePosition(x, y) && ValidatePosition(nextX, nextY))
			{
				GameDirection dir = GameDirection.None;
				LevelObject levelObject = gridObjects[y, x];
				if (levelObject != null) {
					// Works with the whole piece, since the touched cell may be a placeholder.
					levelObject = levelObject.Parent;
					if (levelObject.AvailableDirection == LevelObjectDirection.Horizontal && nextX < x)
						dir = GameDirection.Left;
					else if (levelObject.AvailableDirection == LevelObjectDirection.Horizontal && nextX > x)
						dir = GameDirection.Right;
					else if (levelObject.AvailableDirection == LevelObjectDirection.Vertical && nextY < y)
						dir = GameDirection.Up;
					else if (levelObject.AvailableDirection == LevelObjectDirection.Vertical && nextY > y)
						dir = GameDirection.Down;
					if (dir != GameDirection.None)
						result = Move(x, y, dir);
					if (dir != GameDirection.None)
						LastDir = dir;
				}
			}
			return result;
		}

		public bool Move(Point position, GameDirection direction)
		{
			return this.Move(position.X, position.Y, direction);
		}

		/// <summary>
		/// Shifts a piece by one cell: it finds the anchor, clears the whole footprint and tries to
		/// place the piece one cell over, and if that fails BadMove restores it at the old anchor.
		/// CurrentPoint must be set, because it is shifted along with the piece.
		/// </summary>
		public bool Move(int x, int y, GameDirection direction)
		{
			bool result = false;
			if (ValidatePosition(x, y))
			{
				currentLevelObject =  gridObjects[y, x];
				if (currentLevelObject != null && currentLevelObject.Parent != null)
				{
					// Rejects directions across the piece's axis, such as Up for a Horizontal
					// piece.
					if ((currentLevelObject.Parent.AvailableDirection == LevelObjectDirection.Horizontal && (direction == GameDirection.Left || direction == GameDirection.Right)) || (currentLevelObject.Parent.AvailableDirection == LevelObjectDirection.Vertical && (direction == GameDirection.Up || direction == GameDirection.Down)))
					{
						Point position = FindPointForLevelObject(currentLevelObject.Parent);
						if (position != null)
						{
							int nextX = position.X;
							int nextY = position.Y;
							// The selected cell moves by the same step as the anchor, so the
							// selection keeps pointing at the same part of the piece.
							int X = CurrentPoint.X;
							int Y = CurrentPoint.Y;
							if (direction == GameDirection.Left)
							{
								nextX--;
								X--;
							}
							else if (direction == GameDirection.Right)
							{
								nextX++;
								X++;
							}
							else if (direction == GameDirection.Up)
							{
								nextY--;
								Y--;
							}
							else if (direction == GameDirection.Down)
							{
								nextY++;
								Y++;
							}
							// Clearing first lets the new footprint overlap the cells the piece is
							// leaving, which Available would otherwise count as occupied.
							ClearLevelObject(position.X, position.Y);
							if (SetLevelObject(nextX, nextY, currentLevelObject.Parent))
							{
								View.COUNTER++;
								result = true;
								TurnCount++;
								
								// Restarts the swipe clip only when its playback position is zero
								// or past 0.33 seconds, so steps within that window do not restart
								// it.
								if(View.SWIPE_AS.time > 0.33f || View.SWIPE_AS.time == 0f){
								View.SWIPE_AS.Play();
								}
								
								CurrentPoint = new Point(X, Y);
								SuccessMove = true;
								// Only the anchor's new cell is tested, so the level is solved
								// when the MyCar's anchor lands on an Exit tile. On a win, no
								// MoveEvent is raised for this step.
								if (Solve(nextX, nextY))
								{
									Debug.Log("WIN !");
									Win();
								}
								else{

								CallHandler(new MoveEvent(new Point(position.X, position.Y), new Point(nextX, nextY)));}

							}
							else
							{
								// Puts the piece back at its old anchor, and CurrentPoint becomes
								// that anchor.
								BadMove(position);
							}

						}
					}
				}
			}

			return result;
		}

		public bool Teleport(Point newPosition)
		{
			return this.Teleport(newPosition.X, newPosition.Y);
		}

		public bool Teleport(int newX, int newY)
		{
			// Uses the selected cell as the source; with nothing selected it returns false.
			return CurrentPoint != null && this.Teleport(CurrentPoint.X, CurrentPoint.Y, newX, newY);
		}

		public bool Rotate(Point newPosition)
		{
			return this.Rotate(newPosition.X, newPosition.Y);
		}

		public bool Rotate(int x, int y)
		{
			// The given cell picks the piece, and the rotation keeps that piece's anchor fixed.
			return ValidatePosition(x, y) && RotateLevelObjectToPoint(x, y, gridObjects[y, x]);
		}

		public bool Teleport(Point fromPosition, Point toPosition)
		{
			return this.Teleport(fromPosition.X, fromPosition.Y, toPosition.X, toPosition.Y);
		}

		/// <summary>
		/// Moves a piece's anchor straight to the target without checking the cells in between. It
		/// raises the MoveEvent before checking for a win, so a winning teleport raises both
		/// events.
		/// </summary>
		public bool Teleport(int fromX, int fromY, int toX, int toY)
		{
			bool result = false;
			if (ValidatePosition(fromX, fromY) && ValidatePosition(toX, toY))
			{
				currentLevelObject =  gridObjects[fromY, fromX];
				if (currentLevelObject != null && currentLevelObject.Parent != null)
				{
					Point position = FindPointForLevelObject(currentLevelObject.Parent);
					ClearLevelObject(position.X, position.Y);
					if (SetLevelObject(toX, toY, currentLevelObject.Parent))
					{
						result = true;
						TurnCount++;
						CurrentPoint = new Point(toX, toY);
						CallHandler(new MoveEvent(new Point(position.X, position.Y), new Point(toX, toY)));
						if (Solve(toX, toY))
						{
							Win();
						}
					}
					else
					{
						BadMove(position);
					}
				}
			}
			return result;
		}

		//same as ClearLevelObject but dont clear level object
		public Point FindPointForLevelObject(LevelObject levelObject)
		{
			Point position = null;
			for (int y = 0; y < Width; y++)
			{
				for (int x = 0; x < Length; x++)
				{
					if (gridObjects[y, x] == levelObject)
					{
						position = new Point(x, y);
						break;
					}
				}
			}
			return position;
		}

		private void BadMove(Point position)
		{
			BadMove(position.X, position.Y);
		}

		/// <summary>
		/// Does nothing when no piece is being moved; otherwise it places the parent again and
		/// forgets the moved cell.
		/// </summary>
		private void BadMove(int x, int y)
		{
			if (currentLevelObject != null)
			{
				CurrentPoint = new Point(x, y);
				SetLevelObject(CurrentPoint, currentLevelObject.Parent);
				currentLevelObject = null;
			}
		}

		/// <summary>
		/// Grades against OptimalTurns, then Gold, then Silver, and the first threshold met
		/// decides; with 10, 14 and 20, a win in 15 turns fails the first two checks and sets medal
		/// to 3.
		/// </summary>
		private void Win()
		{
			string message = string.Empty;
			if (TurnCount <= OptimalTurns)
			{
				message += "Amazing! You won the Gold Medal!";
				medal = 1;
			}
			else if(TurnCount <= Gold)
			{
				message += "Great! You won the Silver Medal!";
				medal = 2;
			}
			else if (TurnCount <= Silver)
			{
				message += "Cool! You made the Bronze Medal!";
				medal = 3;
			}
			else
			{
				message += "Nice! You completed the level!";
				medal = 0;
			}
			CallHandler(new WinEvent(message));
		}

		private void CallHandler(IEvent aEvent)
		{
			// Invokes every handler added through AddHandler, in the order they were added, and
			// does nothing if none was added.
			if (handler != null) handler(aEvent);
		}

		/// <summary>
		/// Tests only the given cell's piece and tile.
		/// </summary>
		private bool Solve(int x, int y)
		{
			bool result = false;

			if (ValidatePosition(x, y))
			{	
				LevelObject levelObject = gridObjects[y, x];
				Tile tile = grid[y, x];
				if (levelObject != null && levelObject.Parent != null && tile != null)
				{
					if (levelObject.Parent.Type == LevelObjectType.MyCar && tile.Type == TileType.Exit)
					{
						result = true;
						FINISH = true;
					}
				}
			}

			return result;
		}

	/// <summary>
	/// Levels 1 to 40 cycle through four scenes: 1, 5, and so on up to 37 use parking_scene; 2 to
	/// 38 use airport_scene; 3 to 39 use trainstation_scene; 4 to 40 use shipyard_scene. For
	/// example, level 22 leaves 2 after division by 4 and plays the airport idle. Other level
	/// numbers play nothing, and the matching scene object must be present in the loaded scene.
	/// </summary>
	public static void IDLE_ANIM(){
	
	GameObject scene;
		if(Menu.LVL == 1 || Menu.LVL ==5 || Menu.LVL == 9 || Menu.LVL == 13 || Menu.LVL == 17 || Menu.LVL == 21 || Menu.LVL == 25 ||
			Menu.LVL == 29 || Menu.LVL == 33 || Menu.LVL == 37)
		{		
			scene = GameObject.Find("parking_scene");
			scene.animation.Play("idle");   
		}
		
		else if(Menu.LVL == 2 || Menu.LVL == 6 || Menu.LVL == 10 || Menu.LVL == 14 || Menu.LVL == 18 || Menu.LVL == 22 ||
			Menu.LVL == 26 || Menu.LVL == 30 || Menu.LVL == 34 || Menu.LVL == 38)	
		{		
			scene = GameObject.Find("airport_scene");
			scene.animation.Play("idle");   
		}
		else if(Menu.LVL == 3 || Menu.LVL == 7 || Menu.LVL == 11 || Menu.LVL == 15 || Menu.LVL == 19 || Menu.LVL == 23 ||
			Menu.LVL == 27 || Menu.LVL == 31 || Menu.LVL == 35 || Menu.LVL == 39)
		{		
			scene = GameObject.Find("trainstation_scene");
			scene.animation.Play("idle");   
		}
		else if(Menu.LVL == 4 || Menu.LVL == 8 || Menu.LVL == 12 || Menu.LVL ==16 || Menu.LVL == 20 || Menu.LVL == 24 ||
			Menu.LVL == 28 || Menu.LVL == 32 || Menu.LVL == 36 || Menu.LVL == 40)	
		{		
			scene = GameObject.Find("shipyard_scene");
			scene.animation.Play("idle");   
		}
	
	}
		private void InitGrid()
		{
			for (int y = 0; y < Width; y++)
			{
				for (int x = 0; x < Length; x++)
				{
					// Each cell starts as a TileType.None tile, which the placement check accepts
					// as free ground.
					grid[y, x] = new Tile();
				}
			}
			IDLE_ANIM();
		}

		private bool SetTileToPoint(int x, int y, Tile tile)
		{
			bool result = false;
			if (ValidatePosition(x, y) && tile != null)
			{
				grid[y, x] = tile;
				result = true;
			}
			return result;
		}

		private bool RotateLevelObjectToPoint(Point position, LevelObject levelObject)
		{
			return this.RotateLevelObjectToPoint(position.X, position.Y, levelObject);
		}

		/// <summary>
		/// Builds a new parent with the other axis and tries it at the same anchor; a horizontal
		/// piece with Length 2 and Width 1 at (1,1) becomes a vertical piece covering (1,1) and
		/// (1,2). If it does not fit, the original parent is placed back and no event is raised.
		/// </summary>
		private bool RotateLevelObjectToPoint(int x, int y, LevelObject levelObject)
		{
			bool result = false;
			if (levelObject != null)
			{
				Point position = FindPointForLevelObject(levelObject.Parent);
				
				LevelObjectDirection newDirection;
				if(levelObject.Parent.AvailableDirection == LevelObjectDirection.Horizontal){
					newDirection = LevelObjectDirection.Vertical;
				}
				else{newDirection = LevelObjectDirection.Horizontal;}
				// Length and Width are passed swapped, so the footprint turns with the axis.
				LevelObject rotatedLevelObject = new LevelObject(levelObject.Parent.Name, levelObject.Parent.Width, levelObject.Parent.Length, levelObject.Parent.Type, newDirection);
			
				if (position != null)
				{
					ClearLevelObject(position);
					if (SetLevelObjectToPoint(position, rotatedLevelObject))
					{
						CallHandler(new RotateEvent(position, newDirection));
						result = true;
					}
					else
					{
						SetLevelObject(position, levelObject.Parent);
					}
				}
			}
			return result;
		}

		private bool SetLevelObjectToPoint(Point position, LevelObject levelObject)
		{
			return this.SetLevelObjectToPoint(position.X, position.Y, levelObject);
		}

		/// <summary>
		/// Writes the parent into the anchor cell and a fresh zero-sized placeholder pointing back
		/// to it into every other cell of its Width rows by Length columns. Making the parent its
		/// own Parent is what marks the anchor.
		/// </summary>
		private bool SetLevelObjectToPoint(int x, int y, LevelObject levelObject)
		{
			bool result = false;
			if (levelObject != null)
			{
				if (Available(x, y, levelObject))
				{
					gridObjects[y, x] = levelObject;

					levelObject.Parent = levelObject;
					for (int row = 0; row < levelObject.Width; row++)
					{
						for (int column = 0; column < levelObject.Length; column++)
						{
							// Skips the anchor cell, which already holds the parent.
							if (gridObjects[y + row, x + column] != levelObject)
							{
								gridObjects[y + row, x + column] = new LevelObject(levelObject.Name, 0, 0, levelObject.Type, levelObject.AvailableDirection);
								gridObjects[y + row, x + column].Parent = levelObject;
							}
						}
					}
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Accepts any cell of a piece: it goes to the parent, finds that parent's anchor and nulls
		/// the whole footprint. Returns the anchor, or null for off-board or empty cells.
		/// </summary>
		private Point ClearLevelObject(int x, int y)
		{
			Point result = null;
			if (ValidatePosition(x, y))
			{
				if (gridObjects[y, x] != null)
				{
					Point anchor = FindPointForLevelObject(gridObjects[y, x].Parent);
					if (anchor != null)
					{
						LevelObject parent = gridObjects[anchor.Y, anchor.X].Parent;
					
						for (int row = 0; row < parent.Width; row++)
						{
							for (int column = 0; column < parent.Length; column++)
							{
								gridObjects[anchor.Y + row, anchor.X + column] = null;
							}
						}

					}
					result = anchor;
				}
			}
			return result;
		}

		/// <summary>
		/// Every footprint cell must be on the board, empty, have a tile and not be Locked; an
		/// object with zero Length or Width skips the loop and counts as available.
		/// </summary>
		private bool Available(int x, int y, LevelObject levelObject)
		{
			bool result = true;
			if (levelObject != null && levelObject.Length > 0 && levelObject.Width > 0)
			{
				for (int row = 0; row < levelObject.Width; row++)
				{
					for (int column = 0; column < levelObject.Length; column++)
					{
						if (!this.ValidatePositionForNewLevelObject(x + column, y + row))
						{
							result = false;
							// The break leaves only the column loop; later rows are still scanned,
							// which cannot turn the false result back to true.
							break;
						}
					}
				}
			}

			return result;
		}

	}

/// <summary>
/// A piece, or a zero-sized placeholder cell of one; Length counts columns and Width counts rows,
/// matching the engine's placement loops.
/// </summary>
public class LevelObject
	{
		public LevelObject Parent { get; set; }
		public string Name { get; private set; }
		public int Length { get; private set; }
		public int Width { get; private set; }
		public LevelObjectType Type { get; set; }
		public LevelObjectDirection AvailableDirection { get; set; }

		/// <summary>
		/// True only for an anchor object, which SetLevelObjectToPoint makes its own parent.
		/// </summary>
		public bool IsParent { get { return this == Parent; } }

		public LevelObject(string name, int length, int width, LevelObjectType type, LevelObjectDirection availableDirection)
		{
			Name = name;
			Length = length;
			Width = width;
			Type = type;
			AvailableDirection = availableDirection;
		}

		/// <summary>
		/// Parent is not carried over, so the copy stays unplaced until it is set on the board.
		/// </summary>
		public LevelObject Copy()
		{
			return new LevelObject(Name, Length, Width, Type, AvailableDirection);
		}
	}

/// <summary>
/// A reference type, so == compares identity; Compare checks the coordinates and returns false for
/// null.
/// </summary>
public class Point
	{
		public int X { get; set; }
		public int Y { get; set; }

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}

		public bool Compare(Point point)
		{
			return point != null && this.X == point.X && this.Y == point.Y;
		}

		public override string ToString()
		{
			return string.Format("[Point: X={0}, Y={1}]", X, Y);
		}
	}

/// <summary>
/// Type is fixed after construction, and the parameterless constructor gives TileType.None.
/// </summary>
public class Tile
	{
		public TileType Type { get; private set; }
		public Tile(TileType type)
		{
			Type = type;
		}
		public Tile()
			: this(TileType.None)
		{
		}
		public Tile Copy()
		{
			return new Tile(Type);
		}
	}
/// <summary>
/// On Start, creates an instance of each GameObject found under the models resource path and lines
/// them up from beginPosition.
/// </summary>
public class LoadModels : MonoBehaviour {
	public Transform beginPosition;
	//X position increament (right left)
	//Y position increament (top bottom)
	public Vector3 offset = new Vector3(5,0,0); 
    public Vector3 rotation = new Vector3(0,-45,0);
	
	// Use this for initialization
	void Start () {
		// Running position for the next model; with beginPosition at (0,0,0) and offset (5,0,0),
		// the third model lands at (10,0,0).
		Vector3 srcPos = beginPosition.position;
		// Assets that are not GameObjects are skipped and do not advance the position.
		UnityEngine.Object[] objects = Resources.LoadAll(ObjectManager.MODELSPATH);
		foreach(UnityEngine.Object obj in objects)
		{
            //check if object is a gameobject
            if (obj is GameObject)
            {
				//instatiate object
                GameObject ob = UnityEngine.Object.Instantiate(obj) as GameObject;
				
				//set the name
                ob.name = obj.name;
				
				//set the position
                ob.transform.position = srcPos;
				
				//set the rotation
                ob.transform.rotation = Quaternion.Euler(rotation);
				
				//make object a child of position node
                ob.transform.parent = beginPosition;
				//increment the position
                srcPos = srcPos + offset;
            }
		}
	}
					
    }
