/*
 * Builds one level's grid of game objects from level data and answers every grid question the game
 * loop asks: whether a cell is free, what blocks the hero or an enemy, what a cannon beam covers,
 * and what an explosion or sliding box hits. The constructor turns the display settings into cell
 * steps, margins and scroll limits, then fills the typed object lists and the Objects type grid.
 * Each frame, CalculateView moves the hero if no collision is found, collects items, and then
 * tests every enemy. All state lives in the shared lists, and objects are hidden or destroyed in
 * place rather than removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Android.Views;
using Android.OS;
using Android.App;
using Android.Runtime;
using Android.Media;    
using Android.Content;
using Android.Widget;
using Android.Content.Res;
using Android.Graphics;
using Java.Lang;


using OpenTK.Graphics;
using OpenTK.Graphics.ES11;

using Path = System.IO.Path;
using Android.Graphics.Drawables;
using Java.Util;

using Android.Test;
using Android.Graphics.Drawables.Shapes;
using OpenTK;



namespace DinkyMouse
{
	public class GameArea 
	{
		
		/// <summary>
		/// Holds the horizontal scroll limit in world units; the constructor uses this field
		/// briefly as 1/CellScaleX before giving it its final value.
		/// </summary>
		public float MaxDiffX = 0;
		public float MaxDiffY = 0;

		public float MarginX = 0;
		public float DisplayX = 0;

		/// <summary>
		/// Top and bottom margins are world-unit bands measured in cell steps; the constructor
		/// derives both from VisibleRowCount.
		/// </summary>
		public float MarginTop = 0;
		public float MarginBottom = 0;
		public float DisplayY = 0;
		
		public float DisplayWidth = 0;
		public float DisplayHeight = 0;
		public float CellSize = 0;

		public float Pixel = 0;


		/// <summary>
		/// Full grid size in cells; the Visible counts are floats and can describe a fractional
		/// number of cells on screen.
		/// </summary>
		public int ColCount { get; set; }
		public int RowCount { get; set; }

		public float VisibleColCount { get; set; }
		public float VisibleRowCount { get; set; }

		public float CellScaleX { get; set; }
		public float CellScaleY { get; set; }
		public float CellStepX { get; set; }
		public float CellStepY { get; set; }
		
		/// <summary>
		/// Hero start in world units and cells; -1 means no hero cell has been read yet, and
		/// InitializeArea keys on HeroPosX &lt; 0 to keep only the first hero.
		/// </summary>
		public float HeroPosX { get; set; }
		public float HeroPosY { get; set; }
		public int HeroCol { get; set; }
		public int HeroRow { get; set; }

		/// <summary>
		/// Set from the last exit cell read; stays 0 when the level has none.
		/// </summary>
		public int ExitCol { get; set; }
		public int ExitRow { get; set; }

		/// <summary>
		/// Current scroll offset in world units; InitializeArea sets DiffY so the view starts at
		/// the top rows.
		/// </summary>
		public float DiffX { get; set; }
		public float DiffY { get; set; }

		public float MaxX { get; set; }
		public float MaxY { get; set; }

		public bool ScrollArea { get; set; }
		public float ScrollDiff { get; set; }


		/// <summary>
		/// Type codes indexed [row, col], with row 0 at the bottom because InitializeArea fills
		/// rows from RowCount - 1 downward.
		/// </summary>
		public int[,] Objects { get; set; }
		public List<GameObject> Walls { get; set; }	
		public List<GameObject> Boxes { get; set; }
		public List<GameObject> BoxTargets { get; set; }
		public List<GameObject> BoxSlides { get; set; }
		public List<GameObject> Bombs { get; set; }
		public List<GameObject> Guns { get; set; }
		public List<GameObject> Cheeses { get; set; }
		public List<GameObject> Shots { get; set; }
		public List<GameObject> Teleports { get; set; }
		public List<GameObject> Doors { get; set; }
		public List<GameObject> Keys { get; set; }
		public List<GameObject> Cannons { get; set; }
		public List<GameObject> CannonsWithShots { get; set; }
		public List<GameObject> Magnets { get; set; }
		public List<Enemy> Enemies { get; set; }


		/// <summary>
		/// Call order matters here: CellStepY and CellStepX must exist before any margin or limit
		/// is derived, and InitializeArea runs last because it converts cells to x and y with those
		/// steps.
		/// </summary>
		public GameArea(GameLevel gameLevel, GameView view, int colCount, int rowCount, GameResolution gr)
		{
			DisplayWidth = gr.DisplayWidth;
			DisplayHeight = gr.DisplayHeight;
			CellSize = gr.CellSize;
			VisibleColCount = gr.VisibleColCount;
			VisibleRowCount = gr.VisibleRowCount;
			// Sprite size as a fraction of the display; its reciprocal gives how many sprite
			// heights fit on screen.
			CellScaleX = gr.SpriteSize / DisplayWidth;
			CellScaleY = gr.SpriteSize / DisplayHeight;
			
			Pixel = gr.Pixel;

			// For example, SpriteSize 64 and DisplayHeight 640 give CellScaleY 0.1, so this
			// temporary MaxDiffY is 10; with VisibleRowCount 10, CellStepY is then 1 world unit.
			MaxDiffX = 1f / CellScaleX;
			MaxDiffY = 1f / CellScaleY;
			CellStepY = MaxDiffY / VisibleRowCount;
			// Columns use the row step so that cells stay square whatever the display aspect.
			CellStepX = CellStepY;
			ColCount = colCount;
			RowCount = rowCount;
			
			DisplayX = VisibleColCount * CellStepX;
			// Half the visible width minus one cell; with 8 visible columns and step 1, MarginX is
			// 3.
			MarginX = DisplayX * 0.5f - CellStepX;
			
			// With VisibleRowCount 10 and step 1, MarginTop is 10 - 5 = 5 and MarginBottom is 0.3
			// * 10 + 1 = 4.
			MarginTop = CellStepY * VisibleRowCount - CellStepY * 5;
			MarginBottom = 0.3f * VisibleRowCount * CellStepY + CellStepY;
			DisplayY = VisibleRowCount * CellStepY;
			
			// The final scroll limits overwrite the temporary MaxDiff values: for 20 columns with
			// 8 visible and step 1, MaxDiffX = 13; for 15 rows with 10 visible, MaxDiffY = 5.
			MaxDiffX = (ColCount - VisibleColCount) * CellStepX + CellStepX;
			MaxDiffY = (RowCount) * CellStepY - VisibleRowCount * CellStepY;
			
			HeroPosX = -1;
			HeroPosY = -1;
			
			HeroCol = -1;
			HeroRow = -1;
			
			DiffX = 0;
			DiffY = 0;
			ScrollArea = false;
			ScrollDiff = 0;
			// World coordinates of the last column and last row, because cell 0 sits at coordinate
			// 0.
			MaxX = (float)(ColCount - 1) * CellStepX;
			MaxY = (float)(RowCount - 1) * CellStepY;

			
			InitializeArea(gameLevel, view);
		}
		
		
		
		/// <summary>
		/// The level data is read in row-major order from the top row down: col runs from 0 to
		/// ColCount - 1, then wraps while row steps down. Entries after row 0 are skipped, so extra
		/// data is ignored. Short data leaves the lower rows as 0 in Objects.
		/// </summary>
		private void InitializeArea(GameLevel gameLevel, GameView view)
		{

			Objects = new int[RowCount, ColCount];

			Walls = new List<GameObject>();
			Boxes = new List<GameObject>();
			BoxTargets = new List<GameObject>();
			BoxSlides = new List<GameObject>();
			Bombs = new List<GameObject>();
			Guns = new List<GameObject>();
			Shots = new List<GameObject>();
			Cheeses = new List<GameObject>();
			Teleports = new List<GameObject>();
			Doors = new List<GameObject>();
			Keys = new List<GameObject>();
			Cannons = new List<GameObject>();
			CannonsWithShots = new List<GameObject>();
			Enemies = new List<Enemy>();
			Magnets = new List<GameObject>();

			int col = 0;
			int row = RowCount - 1;
			// IDs start at 100000 and are bumped before each cell in range, empty or not, so the
			// first cell gets 100001 and IDs stay unique per cell.
			int gameObjectID = 1000 * 100;

			for (int i = 0; i < gameLevel.objects.Count; i++)
			{
				if (row > -1)
				{
					if (col < ColCount && row < RowCount)
					{
						int type = gameLevel.objects[i].Type;
						// Every type, including hero and exit, is recorded in Objects, even those
						// that get no list entry below.
						Objects [row, col] = type;
						float x = col * CellStepX;
						float y = row * CellStepY;
					
						gameObjectID++;

						if (type == GC.objectWall)
						{
							Walls.Add(new GameObject(GC.objectWall, col, row, false, gameLevel.objects [i].TextureType, gameObjectID));
						} 
						else if (type == GC.objectBox)
						{
							Boxes.Add(new GameObject(GC.objectBox, col, row, true, gameObjectID));
						} 
						else if (type == GC.objectBoxTarget)
						{
							BoxTargets.Add(new GameObject(GC.objectBox, col, row, true, gameObjectID));
						} 
						else if (type == GC.objectBoxSlide)
						{
							BoxSlides.Add(new GameObject(GC.objectBoxSlide, col, row, true, gameObjectID));
						} 
						else if (type == GC.objectBomb)
						{
							Bombs.Add(new GameObject(GC.objectBomb, col, row, true, gameObjectID));
						} 
						else if (type == GC.objectGun)
						{
							Guns.Add(new GameObject(GC.objectGun, col, row, true, gameObjectID));
						} 
						else if (type == GC.objectCheese)
						{
							Cheeses.Add(new GameObject(GC.objectCheese, col, row, true, gameObjectID));
						} 
						else if (type == GC.objectTeleport)
						{
							// Teleports carry their destination cell, which CheckTeleport later
							// copies to the hero.
							Teleports.Add(new GameObject(GC.objectTeleport, col, row, true, gameLevel.objects [i].TeleportCol, gameLevel.objects [i].TeleportRow, gameObjectID));
						} 
						else if (type == GC.objectDoor)
						{
							Doors.Add(new GameObject(GC.objectDoor, col, row, true, gameObjectID));
						} 
						else if (type == GC.objectKey)
						{
							Keys.Add(new GameObject(GC.objectKey, col, row, true, gameObjectID));
						}
						else if (type == GC.objectCannon) 
						{
							// Plain cannons get zeros and null for the rotation and position
							// arguments that only the rotating CannonsWithShots variant fills from
							// level data.
							Cannons.Add(new GameObject(GC.objectCannon, col, row, true,
							                           gameLevel.objects[i].Direction, gameLevel.objects[i].ShotDelay,
							                           gameLevel.objects[i].SeriesDelay,
							                           0, 0, null, 0, 0, 0, gameObjectID));
						} 
						else if (type == GC.objectCannonWithShots) 
						{
							// Unlike plain cannons, this variant also receives its world position
							// x, y and its rotation settings.
							CannonsWithShots.Add(new GameObject(GC.objectCannonWithShots, col, row, true,
							                           gameLevel.objects[i].Direction, gameLevel.objects[i].ShotDelay,
							                           gameLevel.objects[i].SeriesDelay,
							                           gameLevel.objects[i].Rotate, gameLevel.objects[i].RotateDelay,
							                           gameLevel.objects[i].RotateRoad, gameLevel.objects[i].RotateRestart,
							                           x, y, gameObjectID));
						} 
						else if (type == GC.objectEnemyVertical)
						{
							// Each enemy receives this GameArea so it can query the grid; circle
							// enemies use the cat sprite and the other three kinds use the bird
							// sprite.
							Enemies.Add(new Enemy(view.enemyBird , this, col, row, GC.objectEnemyVertical, null, gameLevel.objects[i].Algorithm, gameObjectID));
						}
						else if (type == GC.objectEnemyHorizontal)
						{
							Enemies.Add(new Enemy(view.enemyBird , this, col, row, GC.objectEnemyHorizontal, null, gameLevel.objects[i].Algorithm, gameObjectID));
						}
						else if (type == GC.objectEnemyCircle)
						{
							Enemies.Add(new Enemy(view.enemyCat , this, col, row, GC.objectEnemyCircle, null, gameLevel.objects[i].Algorithm, gameObjectID));
						}
						
						else if (type == GC.objectEnemyWithShots)
						{
							Enemies.Add(new Enemy(view.enemyBird , this, col, row, GC.objectEnemyWithShots, null, gameLevel.objects[i].Algorithm, gameObjectID));
						}
						else if (type == GC.objectMagnet)
						{
							// Magnets take their timing from the global GC.animDelay and
							// GC.animCount rather than from the level entry.
							Magnets.Add(new GameObject(GC.objectMagnet, col, row, false, gameLevel.objects[i].Direction, GC.animDelay,  GC.animCount, gameObjectID));
						}
						
						else if (type == GC.objectExit)
						{
							ExitCol = col;
							ExitRow = row;
						}						
						// This runs after the type chain for every cell, and the HeroPosX < 0
						// guard keeps the first hero cell if the level holds more than one.
						if (HeroPosX < 0)
						{
							if (type == GC.objectHero)
							{
								HeroPosX = x;
								HeroPosY = y;
								HeroCol = col;
								HeroRow = row;
							}
						}
						
						
					} 
					col++;
					if (col == ColCount)
					{
						col = 0;
						row--;
						// Scrolls the start view down one step for each finished row while row is
						// still at or above VisibleRowCount - 1. With 15 rows and 10 visible, row
						// takes the values 13 to 9, so DiffY ends at 5 steps, equal to MaxDiffY,
						// and the top rows are on screen.
						if (row >= VisibleRowCount - 1)
						{
							DiffY += CellStepY;
						}
					}
				}   
			}
		}
		
		
		/// <summary>
		/// Tests the hero's new cell (PosCol, PosRow) against everything that can stop it. It
		/// returns true when the move must not happen, after restoring the last position, or when
		/// an enemy kills the hero. It returns false when the hero may advance. The order of checks
		/// is the order of priority.
		/// </summary>
		private bool DetectCollisions(Hero hero, List<Bullet> cannonShots, GameView view )
		{
			// A hero already in its destruction countdown is never blocked, so it is never pushed
			// back during that countdown.
			if (hero.FramesToDestroy > 0)
			{
				return false;
			}
			bool collisionWithObject = false;

			// Only one pushable object is handled per step, checked in the order box, slide box,
			// bomb. The hero counts as blocked when Move reports that the object could not move.
			// The first argument to Move is true only for the slide box.
			GameObject box = Boxes.Find(g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow);			
			if (box != null) 
			{
				collisionWithObject = !box.Move(false, hero.Action, Walls, Boxes, BoxTargets, BoxSlides, Bombs, Guns, Cheeses, Shots, Teleports, Doors, Keys, Cannons, CannonsWithShots, cannonShots, view.bullets, Magnets, this, view, view.SOUND_BOX_MOVE);
			} 
			else 
			{
				GameObject boxSlide = BoxSlides.Find(g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow);
				if (boxSlide != null) 
				{
					collisionWithObject = !boxSlide.Move(true, hero.Action, Walls, Boxes, BoxTargets, BoxSlides, Bombs, Guns, Cheeses, Shots, Teleports, Doors, Keys, Cannons, CannonsWithShots, cannonShots, view.bullets, Magnets, this, view, view.SOUND_BOX_SLIDE);
				} 
				else 
				{
					GameObject bomb = Bombs.Find(g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow);
					if (bomb != null) 
					{
						collisionWithObject = !bomb.Move(false, hero.Action, Walls, Boxes, BoxTargets, BoxSlides, Bombs, Guns, Cheeses, Shots, Teleports, Doors, Keys, Cannons, CannonsWithShots, cannonShots, view.bullets, Magnets, this, view, view.SOUND_BOX_MOVE);
					}
				}
			}
			// OTHER COLLISIONS


			if (!collisionWithObject)
			{
				collisionWithObject = Walls.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow) != null;				
			}
			if (!collisionWithObject)
			{
				collisionWithObject = BoxTargets.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow) != null;				
			}
			if (!collisionWithObject)
			{
				collisionWithObject = BoxSlides.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow) != null;				
			}
			if (!collisionWithObject)
			{
				collisionWithObject = Cannons.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow) != null;				
			}

			
			if (!collisionWithObject)
			{
				collisionWithObject = CannonsWithShots.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow) != null;				
			}
			if (!collisionWithObject)
			{
				collisionWithObject = Magnets.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow) != null;
				
			}
			
			if (!collisionWithObject)
			{
				// A door blocks only when the hero has no keys. Otherwise one key is spent, the
				// door is destroyed, and the hero walks through in the same step.
				GameObject door = Doors.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow);		
				if (door != null)
				{
					if (hero.keysCount > 0)
					{
						door.Destroy();
						view.PlaySound(view.SOUND_DOOR_OPEN);
						hero.keysCount -= 1;
						view.TxtKeyCounter.SetText(hero.keysCount.ToString(), TextView.BufferType.Normal);
					}
					else
					{
						collisionWithObject = true; 
					}
				}
			}
			if (!collisionWithObject) 
			{ 
				// A cannon beam blocks the hero; the front cell of the beam can also destroy the
				// hero there.
				collisionWithObject = CannonBulletsDetectCollisions(hero, view); 
			}
			if (!collisionWithObject)
			{
				// The exit cell acts like a wall until the exit is enabled.
				if (!view.exit.Enable)
				{
					collisionWithObject = hero.PosCol == view.exit.Col && hero.PosRow == view.exit.Row;
				}
			}
			
			if (!collisionWithObject)
			{
				// Being outside the grid is tested last, so an off-grid cell passes through the
				// earlier list searches first and they simply find nothing.
				collisionWithObject = (hero.PosCol < 0 || hero.PosCol >= ColCount || hero.PosRow < 0 || hero.PosRow >= RowCount);
			}
			
			// A blocked move is undone by copying all four last-position fields back, which keeps
			// world and cell coordinates in step.
			if (collisionWithObject)
			{
				hero.PosX = hero.lastPosX;
				hero.PosY = hero.lastPosY;
				hero.PosCol = hero.lastPosCol;
				hero.PosRow = hero.lastPosRow;
				return true;
			}
			else
			{
				// Walking onto a live enemy is not reverted: the hero stays on that cell and
				// starts its destruction countdown.
				Enemy enemy = Enemies.Find (g => !g.Destroyed && g.PosCol == hero.PosCol && g.PosRow == hero.PosRow);
				if (enemy != null)
				{
					hero.Destroy(view.HERO_DESTROYED_FRAMES);
					return true;
				}	
				
				return false;
			}
			
		}
		
		/// <summary>
		/// Returns true when the enemy's cell is blocked or a hit happened, and false when the cell
		/// is clear. Enemies are stopped by more object kinds than the hero, such as guns, keys and
		/// teleports, but not by cheese. CalculateView discards the result, so for that caller only
		/// the destroy side effects count.
		/// </summary>
		public bool DetectCollisions(Enemy enemy, List<Bullet> cannonShots, Hero hero, GameView view)
		{
			
			if (enemy.Destroyed)
			{
				return true;
			}
			bool collisionWithObject =  Boxes.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			

			if (!collisionWithObject)
			{
				collisionWithObject =  Bombs.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}			
			if (!collisionWithObject)
			{
				collisionWithObject =  Walls.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}
			if (!collisionWithObject)
			{
				collisionWithObject =  BoxTargets.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}
			if (!collisionWithObject)
			{
				collisionWithObject =  BoxSlides.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}

			if (!collisionWithObject)
			{
				collisionWithObject =  Cannons.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}
			if (!collisionWithObject)
			{
				collisionWithObject =  CannonsWithShots.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}
			if (!collisionWithObject)
			{
				collisionWithObject =  Doors.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}
			if (!collisionWithObject)
			{
				collisionWithObject =  Guns.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}
			if (!collisionWithObject)
			{
				collisionWithObject =  Keys.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}
			if (!collisionWithObject)
			{
				collisionWithObject =  Teleports.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}

			if (!collisionWithObject)
			{
				collisionWithObject =  Magnets.Find(g => g.visible == true && g.col == enemy.PosCol && g.row == enemy.PosRow) != null;			
			}

			if (!collisionWithObject) 
			{ 
				// Passing false means the enemy check never flips a cannon's direction.
				collisionWithObject = CannonBulletsDetectCollisions(enemy, false); 
			}

			
			if (!collisionWithObject)
			{
				collisionWithObject = (enemy.PosCol < 0 || enemy.PosCol >= ColCount || enemy.PosRow < 0 || enemy.PosRow >= RowCount);
			}

			if (collisionWithObject)			
			{
				return true;
			}
			
			// Only bullets not yet marked Destroy can kill an enemy; the first one found on the
			// enemy's cell ends the check.
			foreach (Bullet bullet in cannonShots.FindAll (c => c.Destroy == false))
			{
				if (bullet.PosCol == enemy.PosCol && bullet.PosRow == enemy.PosRow)
				{
					enemy.Destroy ();
					return true;
				}
			}
			// An enemy moving onto the hero's cell kills the hero, the same as the hero moving
			// onto the enemy in the hero check.
			if (enemy.PosCol == hero.PosCol && enemy.PosRow == hero.PosRow)
			{
				hero.Destroy(view.HERO_DESTROYED_FRAMES);					
				return true;
			}
			return false;
			
		}
		
		
		void CollectGuns(Hero hero, GameView view)
		{
			GameObject gun = Guns.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow);
			if (gun != null) 
			{
				// Each gun pickup adds 9 shots; Hide keeps the gun in the list, so later searches
				// skip it because visible is false.
				hero.shotCount += 9;
				gun.Hide();
				
				
				view.PlaySound(view.SOUND_GUN_COLLECT);
				view.TxtShotCounter.SetText(hero.shotCount.ToString(), TextView.BufferType.Normal);
			}
		}
		
		
		void CollectCheeses(Hero hero, GameView view)
		{
			GameObject cheese = Cheeses.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow);
			
			if (cheese != null) {
				hero.cheeseCount += 1;
				cheese.Hide();

			
				view.PlaySound(view.SOUND_CHEESE_COLLECT);
				// The counter shows collected against every cheese in the level, hidden ones
				// included, for example "2/5".
				view.TxtCheeseCounter.SetText(hero.cheeseCount.ToString() + "/" + Cheeses.Count.ToString(), TextView.BufferType.Normal);
			}
		}
		
		void CollectKeys(Hero hero, GameView view)
		{
			GameObject key = Keys.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow);
			
			if (key != null) {
				hero.keysCount += 1;
				key.Hide();

				
				view.PlaySound(view.SOUND_KEY_COLLECT);
				view.TxtKeyCounter.SetText(hero.keysCount.ToString(), TextView.BufferType.Normal);
			}
		}
		
		
		
		
		/// <summary>
		/// Only records the pending jump on the hero; the hero's own code acts on canTeleport
		/// later.
		/// </summary>
		void CheckTeleport(Hero hero)
		{
			GameObject teleport = Teleports.Find (g => g.visible == true && g.col == hero.PosCol && g.row == hero.PosRow);		
			if (teleport != null)
			{
				hero.canTeleport = true;
				hero.teleportCol = teleport.teleportCol;
				hero.teleportRow = teleport.teleportRow;
			}
		}
		
		/// <summary>
		/// Called once per frame. A hero move is tried only when heroCanMove is set and no step
		/// animation is running, and the move is recognised by PosX or PosY differing from the last
		/// position. Enemy checks always run, even while the hero is frozen or animating.
		/// </summary>
		public void CalculateView(Hero hero, List<Bullet> cannonShots, GameView view, bool heroCanMove)
		{
			if (heroCanMove) 
			{
				if (!hero.AnimInProgress)
				{
					// A direction change only turns the hero and starts the game; no collision
					// test or move happens on that frame.
					if (hero.Action == GC.actionChangeDirection)
					{
						hero.ChangeDirection();
						view.StartGame();
					}
					else
					{
						if (hero.lastPosX != hero.PosX || hero.lastPosY != hero.PosY)
						{
							view.StartGame();
							// Items are collected only after a step passes the collision test, so
							// a blocked step can never pick up anything.
							if (!DetectCollisions(hero, cannonShots, view))
							{
								hero.Move(this);
								hero.StartAnimation(this, view);
								CollectGuns(hero, view);
								CollectCheeses(hero, view);
								CollectKeys(hero, view);
								CheckTeleport(hero);
							}
						}
						else
						{
							// No pending move means the hero is idle, so scrolling is switched
							// off.
							ScrollArea = false;
						}
					}
				}
				else
				{
					hero.UpdateAnimation(this, view);				
				}
			}
			// Each enemy is checked against the hero's current cell, including a cell the hero
			// just reached this frame.
			foreach (Enemy enemy in Enemies)
			{
				DetectCollisions(enemy, cannonShots, hero, view);
			}
		}
		
		/// <summary>
		/// Tests whether the hero's cell lies in the beam of a plain cannon (CannonsWithShots are
		/// not tested). For a right-facing cannon at col 3 with bulletCol 6, hero columns 4 to 6 on
		/// bulletRow are inside the beam and only block. Column 7 (bulletCol + 1) is the beam
		/// front; while shotLength is not 0 and reverseDirection is false, it kills the hero with
		/// an explosion.
		/// </summary>
		public bool CannonBulletsDetectCollisions(Hero hero, GameView view)
		{
			if (Cannons.Count == 0)
			{
				return false;
			}
			bool result = false;
			List<GameObject> cannonListRight = Cannons.FindAll(c => c.direction == GC.actionRight);
			foreach (GameObject cannon in cannonListRight)
			{
				if (hero.PosRow == cannon.bulletRow && hero.PosCol > cannon.col && hero.PosCol < cannon.bulletCol + 1)
				{
					result = true;
				}
				else if (hero.PosRow == cannon.bulletRow && hero.PosCol == cannon.bulletCol + 1 && cannon.shotLength != 0)
				{
					result = true;
					if (cannon.reverseDirection == false) {
						hero.ShowDestroyExplosion = true;
						hero.Destroy (view.HERO_DESTROYED_FRAMES);
						return true;
					}
				}
			}
			
			// Directions are tested in the order right, left, up, down, and a direction group is
			// skipped once an earlier group has already found the hero inside a beam.
			if (!result)
			{
				List<GameObject> cannonListLeft = Cannons.FindAll(c => c.direction == GC.actionLeft);
				foreach (GameObject cannon in cannonListLeft)
				{
					if (hero.PosRow == cannon.bulletRow && hero.PosCol > cannon.bulletCol - 1 && hero.PosCol < cannon.col)
					{
						result = true;
					}
					else if (hero.PosRow == cannon.bulletRow && hero.PosCol == cannon.bulletCol - 1 && cannon.shotLength != 0)
					{
						result = true;
						if (cannon.reverseDirection == false) {
							hero.ShowDestroyExplosion = true;
							hero.Destroy (view.HERO_DESTROYED_FRAMES);
							return true;
						}
					}
				}
				
				if (!result)
				{
					// Up means increasing row index, because row 0 is the bottom row, so an up
					// beam covers rows above cannon.row through bulletRow.
					List<GameObject> cannonListUp = Cannons.FindAll(c => c.direction == GC.actionUp);
					foreach (GameObject cannon in cannonListUp)
					{
						if (hero.PosCol == cannon.bulletCol && hero.PosRow > cannon.row && hero.PosRow < cannon.bulletRow + 1)
						{
							result = true;
						}
						else if (hero.PosCol == cannon.bulletCol && hero.PosRow == cannon.bulletRow + 1 && cannon.shotLength != 0)
						{
							result = true;
							if (cannon.reverseDirection == false) {
								hero.ShowDestroyExplosion = true;
								hero.Destroy (view.HERO_DESTROYED_FRAMES);
								return true;
							}
						}
					}
					
					if (!result)
					{
						List<GameObject> cannonListDown = Cannons.FindAll(c => c.direction == GC.actionDown);
						foreach (GameObject cannon in cannonListDown)
						{
							// A down beam covers rows below the cannon down to bulletRow, and its
							// front cell is bulletRow - 1.
							if (hero.PosCol == cannon.bulletCol && hero.PosRow < cannon.row && hero.PosRow > cannon.bulletRow - 1)
							{
								result = true;
							}
							else if (hero.PosCol == cannon.bulletCol && hero.PosRow == cannon.bulletRow - 1 && cannon.shotLength != 0)
							{
								result = true;
								if (cannon.reverseDirection == false) {
									hero.ShowDestroyExplosion = true;
									hero.Destroy (view.HERO_DESTROYED_FRAMES);
									return true;
								}
							}
						}
						
					}
				}
				
			}
			return result;
		}



		/// <summary>
		/// for enemy
		/// </summary>
		public bool CannonBulletsDetectCollisions(Enemy enemy, bool changeDirection)
		{
			if (Cannons.Count == 0)
			{
				return false;
			}
			bool result = false;
			List<GameObject> cannonListRight = Cannons.FindAll(c => c.direction == GC.actionRight);
			foreach (GameObject cannon in cannonListRight)
			{
				if (enemy.PosRow == cannon.bulletRow && enemy.PosCol > cannon.col && enemy.PosCol < cannon.bulletCol + 1)
				{
					result = true;
				}
				else if (enemy.PosRow == cannon.bulletRow && enemy.PosCol == cannon.bulletCol + 1 && cannon.shotLength != 0)
				{
					result = true;
					if (cannon.reverseDirection == false) {
						enemy.Destroy ();
						if (changeDirection)
						{
							cannon.reverseDirection = !cannon.reverseDirection;
						}
						return true;
					}
				}
				if (result)
				{
					if (changeDirection)
					{
						cannon.reverseDirection = !cannon.reverseDirection;
					}
				}
			}
			
			if (!result)
			{
				List<GameObject> cannonListLeft = Cannons.FindAll(c => c.direction == GC.actionLeft);
				foreach (GameObject cannon in cannonListLeft)
				{
					if (enemy.PosRow == cannon.bulletRow && enemy.PosCol > cannon.bulletCol - 1 && enemy.PosCol < cannon.col)
					{
						result = true;
					}
					else if (enemy.PosRow == cannon.bulletRow && enemy.PosCol == cannon.bulletCol - 1 && cannon.shotLength != 0)
					{
						result = true;
						if (cannon.reverseDirection == false) {
							enemy.Destroy ();
							if (changeDirection)
							{
								cannon.reverseDirection = !cannon.reverseDirection;
							}
							return true;
						}
					}
					if (result)
					{
						if (changeDirection)
						{
							cannon.reverseDirection = !cannon.reverseDirection;
						}
					}
				}
				
				if (!result)
				{
					List<GameObject> cannonListUp = Cannons.FindAll(c => c.direction == GC.actionUp);
					foreach (GameObject cannon in cannonListUp)
					{
						if (enemy.PosCol == cannon.bulletCol && enemy.PosRow > cannon.row && enemy.PosRow < cannon.bulletRow + 1)
						{
							result = true;
						}
						else if (enemy.PosCol == cannon.bulletCol && enemy.PosRow == cannon.bulletRow + 1 && cannon.shotLength != 0)
						{
							result = true;
							if (cannon.reverseDirection == false) {
								enemy.Destroy ();
								if (changeDirection)
								{
									cannon.reverseDirection = !cannon.reverseDirection;
								}
								return true;
							}
						}
						if (result)
						{
							if (changeDirection)
							{
								cannon.reverseDirection = !cannon.reverseDirection;
							}
						}
					}
					
					if (!result)
					{
						List<GameObject> cannonListDown = Cannons.FindAll(c => c.direction == GC.actionDown);
						foreach (GameObject cannon in cannonListDown)
						{
							if (enemy.PosCol == cannon.bulletCol && enemy.PosRow < cannon.row && enemy.PosRow > cannon.bulletRow - 1)
							{
								result = true;
							}
							else if (enemy.PosCol == cannon.bulletCol && enemy.PosRow == cannon.bulletRow - 1 && cannon.shotLength != 0)
							{
								result = true;
								if (cannon.reverseDirection == false) {
									enemy.Destroy ();
									if (changeDirection)
									{
										cannon.reverseDirection = !cannon.reverseDirection;
									}
									return true;
								}
							}
							if (result)
							{
								if (changeDirection)
								{
									cannon.reverseDirection = !cannon.reverseDirection;
								}
							}
						}
						
					}
				}
				
			}
			return result;
		}

		

		/// <summary>
		/// Applies a hit to cell (col, row), such as an explosion or shot, and affects at most one
		/// object, in the order shown. A bomb is only marked to explode, so a bomb that is already
		/// exploding is skipped and not re-triggered. Only a wall returns false. An empty cell
		/// returns true, so a caller can tell that the effect passes through open ground.
		/// </summary>
		public bool TargetsDestroy(GameView view, int col, int row, Hero hero, List<Enemy> enemies, bool canDestroyEnemy)
		{
			GameObject box = Boxes.Find(b => b.col == col && b.row == row && b.visible == true);
			if (box != null)
			{
				box.Destroy();
				return true;
			}
			
			GameObject boxTarget = BoxTargets.Find(b => b.col == col && b.row == row && b.visible == true);
			if (boxTarget != null)
			{
				boxTarget.Destroy();
				return true;
			}
			
			GameObject boxSlide = BoxSlides.Find(b => b.col == col && b.row == row && b.visible == true);
			if (boxSlide != null)
			{
				boxSlide.Destroy();				
				return true;
			}				
			GameObject bomb = Bombs.Find(b => b.col == col && b.row == row && b.visible == true && b.showExplosion == false);
			if (bomb != null)
			{
				bomb.showExplosion = true;				
				return true;
			}	
			
			GameObject gun = Guns.Find(b => b.col == col && b.row == row && b.visible == true);
			if (gun != null)
			{
				gun.Destroy();				
				return true;
			}

			GameObject magnet = Magnets.Find(b => b.col == col && b.row == row && b.visible == true);
			if (magnet != null)
			{
				magnet.Destroy();				
				return true;
			}


			GameObject door = Doors.Find(b => b.col == col && b.row == row && b.visible == true);
			if (door != null)
			{
				door.Destroy();
				return true;
			}
			
			GameObject cheese = Cheeses.Find(b => b.col == col && b.row == row && b.visible == true);
			if (cheese != null)
			{
				cheese.Destroy();				
				return true;
			}
			GameObject key = Keys.Find(b => b.col == col && b.row == row && b.visible == true);
			if (key != null)
			{
				key.Destroy();				
				return true;
			}	
			GameObject cannon = Cannons.Find(b => b.col == col && b.row == row && b.visible == true);
			if (cannon != null)
			{
				cannon.Destroy();				
				return true;
			}	
			
			GameObject cannonWithShot = CannonsWithShots.Find(b => b.col == col && b.row == row && b.visible == true);
			if (cannonWithShot != null)
			{
				cannonWithShot.Destroy();				
				return true;
			}	
			GameObject wall = Walls.Find(b => b.col == col && b.row == row && b.visible == true);
			if (wall != null)
			{
				return false;
			}
			
			// The hero is reached only if no object was hit first, so an object on the hero's cell
			// takes the hit instead.
			if (col == hero.PosCol && row == hero.PosRow)
			{
				hero.ShowDestroyExplosion = true;				
				hero.Destroy (view.HERO_DESTROYED_FRAMES);
				return true;
			}

			// When enemy damage is allowed, every live enemy sharing the cell is destroyed, not
			// just the first one found.
			if (canDestroyEnemy)
			{
				foreach (Enemy enemy in enemies.FindAll (v => v.Destroyed == false))
				{
					if (col == enemy.PosCol && row == enemy.PosRow)
					{	
						enemy.Destroy();
					}
				}
			}

			return true;
		}
		/// <summary>
		/// For DESTROY OBJECTS BY SLIDE BOX
		/// </summary>
		public bool TargetsDestroyByBoxSlide(int col, int row, List<Enemy> enemies)
		{
			
			GameObject boxTarget = BoxTargets.Find(b => b.col == col && b.row == row && b.visible == true);
			if (boxTarget != null)
			{
				boxTarget.Destroy();
				return true;
			}			
			GameObject bomb = Bombs.Find(b => b.col == col && b.row == row && b.visible == true && b.showExplosion == false);
			if (bomb != null)
			{
				bomb.showExplosion = true;				
				return true;
			}			
			List<Enemy> enemyList = enemies.FindAll (v => v.Destroyed == false);
			foreach (Enemy enemy in enemyList)
			{
				if (col == enemy.PosCol && row == enemy.PosRow)
				{	
					enemy.Destroy();
					return true;
				}
			}
			return false;
		}
		
		
		
		/// <summary>
		/// A cell is empty only when it is inside the grid and holds no visible object of any
		/// listed kind; pickups such as cheese, keys and guns count as occupying it. Live enemies
		/// are tested only when enemyInclude is set. Cannon beams are tested only when both
		/// enemyInclude and weaponInclude are set, so weaponInclude on its own has no effect.
		/// </summary>
		public bool IsEmptyField(int col, int row, bool enemyInclude, bool weaponInclude)
		{
			// Cells below GC.GAME_AREA_COL_ROW_MIN or at or past the grid size are never empty.
			if (col < GC.GAME_AREA_COL_ROW_MIN ||  col >= ColCount || row < GC.GAME_AREA_COL_ROW_MIN || row >= RowCount)
			{
				return false;
			}
			bool b = Boxes.Find (g => g.visible == true && g.col == col && g.row == row) == null;
			
			if (b)
			{
				b = Walls.Find (g => g.visible == true && g.col == col && g.row == row) == null;
				if (b)
				{
					b = Bombs.Find (g => g.visible == true && g.col == col && g.row == row) == null;
					if (b)
					{
						b = BoxTargets.Find (g => g.visible == true && g.col == col && g.row == row) == null;
						if (b)
						{
							b = BoxSlides.Find (g => g.visible == true && g.col == col && g.row == row) == null;
							
							if (b)
							{
								b = Cannons.Find (g => g.visible == true && g.col == col && g.row == row) == null;
								
								if (b)
								{
									b = CannonsWithShots.Find (g => g.visible == true && g.col == col && g.row == row) == null;
									
									if (b)
									{
										b = Cheeses.Find (g => g.visible == true && g.col == col && g.row == row) == null;
										if (b)
										{
											b = Doors.Find (g => g.visible == true && g.col == col && g.row == row) == null;
											
											if (b)
											{
												b = Guns.Find (g => g.visible == true && g.col == col && g.row == row) == null;
												
												if (b)
												{
													b = Magnets.Find (g => g.visible == true && g.col == col && g.row == row) == null;

													if (b)
													{
														b = Keys.Find (g => g.visible == true && g.col == col && g.row == row) == null;
														
														if (b)
														{
															b = Teleports.Find (g => g.visible == true && g.col == col && g.row == row) == null;
															if (b)
															{
																if (enemyInclude)
																{
																	b = Enemies.Find (e => e.Destroyed == false && e.PosCol == col && e.PosRow == row) == null;
																	 
																	if (b)
																	{
																		if (weaponInclude)
																		{
																			// A temporary Enemy that holds only this position
																			// lets the enemy beam test be reused; with
																			// changeDirection false, no cannon state changes.
																			Enemy enemy = new Enemy();
																			enemy.PosCol = col;
																			enemy.PosRow = row;
																			b = !CannonBulletsDetectCollisions(enemy, false);																	
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return b;
		}
		
		
		
		/// <summary>
		/// Shorthand for the object-only check, which ignores enemies and beams.
		/// </summary>
		public bool IsEmptyField(int col, int row)
		{
			return IsEmptyField(col, row, false, false);
		}
		
		
		
		
		
		
		/// <summary>
		/// Makes pairs of straight-moving enemies that approach each other at GC.SHORT_DISTANCE
		/// turn back, or turn away in the perpendicular cases. Circle enemies are left out. The
		/// four lists are snapshots taken before any Action changes, and checkList holds the IDs
		/// already turned, so each enemy turns at most once per call.
		/// </summary>
		public void CheckEnemyWithEnemyCollisions()
		{
			List<int> checkList = new List<int>();
			List<Enemy> enemiesUp = Enemies.FindAll (e => e.Destroyed == false && e.Type != GC.objectEnemyCircle && e.Action == (int)EnemyAction.RunUp);
			List<Enemy> enemiesDown = Enemies.FindAll (e => e.Destroyed == false && e.Type != GC.objectEnemyCircle && e.Action == (int)EnemyAction.RunDown);
			List<Enemy> enemiesLeft = Enemies.FindAll (e => e.Destroyed == false && e.Type != GC.objectEnemyCircle && e.Action == (int)EnemyAction.RunLeft);
			List<Enemy> enemiesRight = Enemies.FindAll (e => e.Destroyed == false && e.Type != GC.objectEnemyCircle && e.Action == (int)EnemyAction.RunRight);
			
			
			
			foreach (Enemy enemyUp in enemiesUp)
			{
				foreach (Enemy enemyDown in enemiesDown)
				{
					if (checkList.Contains(enemyUp.ID) == false && checkList.Contains(enemyDown.ID) == false)
					{
						// Up raises the row, so the down-moving enemy must sit exactly
						// SHORT_DISTANCE rows above the up-moving one in the same column for the
						// two to be closing in.
						if (enemyDown.PosRow - enemyUp.PosRow == GC.SHORT_DISTANCE && enemyDown.PosCol == enemyUp.PosCol)
						{
							checkList.Add(enemyUp.ID);
							checkList.Add(enemyDown.ID);
							enemyUp.Action = (int)EnemyAction.RunDown;
							enemyDown.Action = (int)EnemyAction.RunUp;
						}
					}
				}
				foreach (Enemy enemyLeft in enemiesLeft)
				{
					if (checkList.Contains(enemyLeft.ID) == false && checkList.Contains(enemyUp.ID) == false)
					{
						// The left-moving enemy is SHORT_DISTANCE columns to the right of the
						// up-moving enemy on the same row; the up enemy turns down and the left
						// enemy turns right.
						if (enemyLeft.PosRow == enemyUp.PosRow && enemyLeft.PosCol - enemyUp.PosCol == GC.SHORT_DISTANCE)
						{
							checkList.Add(enemyUp.ID);
							checkList.Add(enemyLeft.ID);
							enemyUp.Action = (int)EnemyAction.RunDown;
							enemyLeft.Action = (int)EnemyAction.RunRight;
						}
					}
				}
				foreach (Enemy enemyRight in enemiesRight)
				{
					if (checkList.Contains(enemyRight.ID) == false && checkList.Contains(enemyUp.ID) == false)
					{
						if (enemyRight.PosRow == enemyUp.PosRow && enemyUp.PosCol - enemyRight.PosCol == GC.SHORT_DISTANCE)
						{
							checkList.Add(enemyUp.ID);
							checkList.Add(enemyRight.ID);
							enemyUp.Action = (int)EnemyAction.RunDown;
							enemyRight.Action = (int)EnemyAction.RunLeft;
						}
					}
				}
			}
			
			foreach (Enemy enemyLeft in enemiesLeft)
			{		
				
				foreach (Enemy enemyRight in enemiesRight)
				{
					// The left-moving enemy sits SHORT_DISTANCE columns right of the right-moving
					// one, so they are heading into each other; both reverse.
					if (enemyLeft.PosCol - enemyRight.PosCol == GC.SHORT_DISTANCE && enemyLeft.PosRow == enemyRight.PosRow)
					{						
						if (checkList.Contains(enemyLeft.ID) == false && checkList.Contains(enemyRight.ID) == false)
						{
							checkList.Add(enemyLeft.ID);
							checkList.Add(enemyRight.ID);
							enemyLeft.Action = (int)EnemyAction.RunRight;
							enemyRight.Action = (int)EnemyAction.RunLeft;
						}
					}
				}
				// This repeats the left-and-up test from the first loop, so pairs already turned
				// there are skipped through checkList.
				foreach (Enemy enemyUp in enemiesUp)
				{
					if (enemyLeft.PosCol - enemyUp.PosCol == GC.SHORT_DISTANCE && enemyLeft.PosRow == enemyUp.PosRow)
					{						
						if (checkList.Contains(enemyLeft.ID) == false && checkList.Contains(enemyUp.ID) == false)
						{
							checkList.Add(enemyLeft.ID);
							checkList.Add(enemyUp.ID);
							enemyLeft.Action = (int)EnemyAction.RunRight;
							enemyUp.Action = (int)EnemyAction.RunDown;
						}
					}
				}
				foreach (Enemy enemyDown in enemiesDown)
				{
					if (enemyLeft.PosCol - enemyDown.PosCol == GC.SHORT_DISTANCE && enemyLeft.PosRow == enemyDown.PosRow)
					{						
						if (checkList.Contains(enemyLeft.ID) == false && checkList.Contains(enemyDown.ID) == false)
						{
							checkList.Add(enemyLeft.ID);
							checkList.Add(enemyDown.ID);
							enemyLeft.Action = (int)EnemyAction.RunRight;
							enemyDown.Action = (int)EnemyAction.RunUp;
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Returns whether a cell falls inside the scrolled view, widened by
		/// GC.GAME_AREA_COL_ROW_MIN cells on every side, with both ends inclusive. With DiffY at 5
		/// steps, VisibleRowCount 10 and a widening of 1, rows 4 through 16 count as visible. DiffX
		/// is used as an absolute value, so the sign of the horizontal offset is ignored.
		/// </summary>
		public bool IsInVisibleArea(int col, int row)
		{
			int colStart = (int)System.Math.Round(System.Math.Abs(DiffX) / CellStepX, 0) - GC.GAME_AREA_COL_ROW_MIN;
			int rowStart = (int)System.Math.Round(DiffY / CellStepY, 0) - GC.GAME_AREA_COL_ROW_MIN;
			int colEnd = (colStart + (int)System.Math.Round(VisibleColCount, 0)) + GC.GAME_AREA_COL_ROW_MIN;
			int rowEnd = (rowStart + (int)System.Math.Round(VisibleRowCount, 0)) + GC.GAME_AREA_COL_ROW_MIN;

			return (col >= colStart && col <= colEnd && row >= rowStart && row <= rowEnd);
		}
		
		/// <summary>
		/// x and y are world coordinates (col * CellStepX, row * CellStepY) and are rounded to the
		/// nearest cell, so x = 2.6 steps maps to column 3.
		/// </summary>
		public bool IsInVisibleArea(float x, float y)
		{
			int col = (int)System.Math.Round(x / CellStepX, 0);
			int row = (int)System.Math.Round(y / CellStepY, 0);
			return IsInVisibleArea(col, row);
		}
		
		
	}
}
