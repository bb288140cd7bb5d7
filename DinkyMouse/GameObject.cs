/*
 * Grid object that holds every level piece kind: walls, boxes, guns, cannons, teleports and
 * animated items. Each kind's fields sit side by side, and the matching constructor overload fills
 * them. Move tests one step against every object list, the exit, cannon shot spans, enemies and
 * bullets, then commits it; in slide mode it also keeps slideDirection and frame-gates the step.
 * Cannon-type objects call CanDoNextShot and CalculateRotate each frame, Animate cycles frames,
 * and TrackHero scans a line for the hero.
 */
using System;
using System.Collections.Generic;

namespace DinkyMouse
{
	public class GameObject
	{
		public int id
		{ 
			get;
			set;
		}

		public int type 
		{ 
			get;
			set;
		}

		public string texture_type
		{ 
			get;
			set;
		}

		//Position:
		public int col 
		{ 
			get; 
			set; 
			}

		public int row 
		{ 
			get;
			set; 
		}
		 
		//Visible:
		public bool visible 
		{ 
			get;
			set;
		}

		//Destroy:
		public bool destroy 
		{ 
			get;
			set;
			}

		//Explosion:
		public bool showExplosion 
		{
			get;
			set;
		}

		public bool canDestroy 
		{
			get;
			set;
		}

		//Teleport:
		public int teleportCol
		{
			get;
			set;
		}

		public int teleportRow
		{
			get;
			set;
		}

		//Gun:
		public int direction
		{
			get;
			set;
		}

		public int shotDelay
		{
			get;
			set;
		}

		public int shotFrame
		{
			get;
			set;
		}

		public int seriesDelay
		{
			get;
			set;
		}

		public float shotLength
		{
			get;
			set;
		}

		public bool reverseDirection
		{
			get;
			set;
		}

		public int bulletCol
		{
			get;
			set;
		}

		public int bulletRow
		{
			get;
			set;
		}

		public float posX
		{
			get;
			set;
		}

		public float posY
		{
			get;
			set;
		}

		public float? lastPosX
		{
			get;
			set;
		}

		public float? lastPosY
		{
			get;
			set;
		}

		public bool startShotSeries
		{
			get;
			set;
		}

		public int rotate
		{
			get;
			set;
		}

		public int rotateDelay
		{
			get;
			set;
		}

		public int rotateFrame
		{
			get;
			set;
		}

		public int rotateIndex
		{
			get;
			set;
		}

		public int[] rotateRoad
		{
			get;
			set;
		}

		public int rotateRestart
		{
			get;
			set;
		}

		public int curr_direction
		{
			get;
			set;
		}

		//Animation:
		public int animFrame
		{
			get;
			set;
		}

		public int animDelay
		{
			get;
			set;
		}

		public int animIndex
		{
			get;
			set;
		}

		public int animCount
		{
			get;
			set;
		}

		//Slide box direction
		public int slideDirection 
		{
			get;
			set;
		}

		/// <summary>
		/// Every other overload chains here first, so all fields get defaults before the overload
		/// sets its extras. Defaults are visible, not destroyed, and bullet position equal to the
		/// object's cell.
		/// </summary>
		public GameObject(int _type, int _col, int _row, bool _canDestroy, int _id)
		{
			id = _id;
			type = _type;
			col = _col;
			row = _row;
			visible = true;
			destroy = false;
			showExplosion = false;
			canDestroy = _canDestroy;
			teleportCol = 0;
			teleportRow = 0;
			direction = 0;
			shotDelay = 0;
			shotFrame = 0;
			seriesDelay = 0;
			shotLength = 0f;
			reverseDirection = false;
			bulletCol = _col;
			bulletRow = _row;
			posX = 0f;
			posY = 0f;
			startShotSeries = false;
			rotate = 0;
			rotateDelay = 0;
			rotateFrame = 0;
			rotateIndex = 0;
			curr_direction = direction;
			lastPosX = null;
			lastPosY = null;
			animFrame = 0;
			animDelay = 0;
			animIndex = 0;
			animCount = 0;
			slideDirection = 0;
            
			// Custom Anim.
			if (type == GC.objectBoxSlide)
				animCount = GC.animGlobalCount;
			
			texture_type = "";
		}

		public GameObject(int _type, int _col, int _row, bool _canDestroy, string _texture_type, int _id)
			: this(_type, _col, _row, _canDestroy, _id)
		{
			texture_type = _texture_type;
		}

		public GameObject(int _type, int _col, int _row, bool _canDestroy, int _teleportCol, int _teleportRow, int _id)
			: this(_type, _col, _row, _canDestroy, _id)
		{
			teleportCol = _teleportCol;
			teleportRow = _teleportRow;
		}

		public GameObject(int _type, int _col, int _row, bool _canDestroy, int _direction, int _animDelay, int _animCount, int _id)
			: this(_type, _col, _row, _canDestroy, _id)
		{
			direction = _direction;
			animDelay = _animDelay;
			animCount = _animCount;
		}

		/// <summary>
		/// curr_direction takes the first route entry if a route is given. Otherwise it stays 0,
		/// because the base constructor copied direction before direction was set.
		/// </summary>
		public GameObject(int _type, int _col, int _row, bool _canDestroy, 
		                  int _direction, int _shotDelay, int _seriesDelay, int _rotate, int _rotateDelay, int[] _rotateRoad, 
		                  int _rotateRestart, float _posX, float _posY, int _id)
			: this(_type, _col, _row, _canDestroy, _id)
		{
			direction = _direction;
			shotDelay = _shotDelay;
			seriesDelay = _seriesDelay;
			rotate = _rotate;
			rotateDelay = _rotateDelay;
			rotateRoad = _rotateRoad;
			rotateRestart = _rotateRestart;
			if (rotateRoad != null && rotateRoad.Length > 0)
				curr_direction = rotateRoad[0];
			posX = _posX;
			posY = _posY;
		}
        
		/// <summary>
		/// Returns whether the object stepped one cell. An unrecognised action targets the current
		/// cell. Checks run in order and stop at the first block. Hidden objects don't block, but
		/// walls block whether visible or not, and the exit cell always blocks.
		/// </summary>
		public bool Move(bool slide, int action, 
		                 List<GameObject> walls, List<GameObject> boxes, List<GameObject> boxTargets, List<GameObject> boxSlides, List<GameObject> bombs, List<GameObject> guns, 
		                 List<GameObject> cheeses, List<GameObject> shots, List<GameObject> teleports, List<GameObject> doors, List<GameObject> keys, List<GameObject> cannons, 
		                 List<GameObject> cannonsWithShots, List<Bullet> cannonShots, List<Bullet> bullets, List<GameObject> magnets, GameArea area, GameView view, int sound)
		{

			bool doMove = true;
			//Check that next position
			int moveToCol = col;
			int moveToRow = row;
			switch (action)
			{
			// Down lowers the row and up raises it, so rows count upward.
			case GC.actionDown:
				moveToRow--;
				break;
			case GC.actionUp:
				moveToRow++;
				break;
			case GC.actionLeft:
				moveToCol--;
				break;
			case GC.actionRight:
				moveToCol++;
				break;
			}
			// The first sliding call fixes slideDirection. It holds until a blocked move or a
			// TargetsDestroyByBoxSlide hit clears it.
			if (slide && slideDirection == 0)
				slideDirection = action;

			doMove = walls.Find(w => (w.col == moveToCol && w.row == moveToRow)) == null;
			if (doMove)
				doMove = boxes.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = boxTargets.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = boxSlides.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = bombs.Find(b => (b.col == moveToCol && b.row == moveToRow && b.visible)) == null;
			if (doMove)
				doMove = guns.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = cheeses.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = shots.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = teleports.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = doors.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = keys.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = magnets.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = !(moveToCol == area.ExitCol && moveToRow == area.ExitRow);
			if (doMove)
				doMove = cannonsWithShots.Find(w => (w.col == moveToCol && w.row == moveToRow && w.visible)) == null;
			if (doMove)
				doMove = cannonShots.Find(w => (w.PosCol == moveToCol && w.PosRow == moveToRow && !w.Destroy)) == null;
			if (doMove)
			{
				GameObject c = cannons.Find(b => b.col == moveToCol && b.row == moveToRow && b.visible);
				doMove = c == null;
				if (doMove)
				{
					//Cannon (- - - -):
					List<GameObject> cs = cannons.FindAll(w => (w.visible && (w.row == moveToRow || w.col == moveToCol)));
					foreach (GameObject innerCannon in cs)
					{
						if (innerCannon.direction == 4 || innerCannon.direction == 1)
						{
							// Direction 4 runs toward higher columns. A cannon at column 3 with
							// bulletCol 6 on row 2 blocks columns 4 to 7 of row 2. Direction 1
							// mirrors this, blocking bulletCol-1 to col-1.
							doMove = innerCannon.direction == 4 ? 
								(innerCannon.bulletRow != moveToRow || moveToCol < innerCannon.col + 1 || moveToCol > innerCannon.bulletCol + 1)
								: (innerCannon.bulletRow != moveToRow || moveToCol < innerCannon.bulletCol - 1 || moveToCol > innerCannon.col - 1);
							// The cell next to the cannon stays open while shotLength is within
							// cannon_shot_step of zero on the cannon's side. Direction 4 ignores
							// bulletCol here; direction 1 also needs bulletCol == col.
							if (!doMove)
							{
								if (innerCannon.direction == 4 && 
								    moveToRow == innerCannon.bulletRow && 
								    moveToCol == innerCannon.col + 1 && 
								    innerCannon.shotLength <= Coordinates.cannon_shot_step)
								{
									doMove = true;
								}
								else if (innerCannon.direction == 1 && 
								         moveToRow == innerCannon.bulletRow && 
								         moveToCol == innerCannon.col - 1 && 
								         innerCannon.bulletCol == innerCannon.col &&
								         innerCannon.shotLength >= -Coordinates.cannon_shot_step)
								{
									doMove = true;
								}
							}
						}
						else if (innerCannon.direction == 2 || innerCannon.direction == 3)
						{
							// Vertical cannons do the same on rows: direction 3 blocks row+1 to
							// bulletRow+1 in the bullet's column, and direction 2 blocks
							// bulletRow-1 to row-1.
							doMove = innerCannon.direction == 3 ? 
								(innerCannon.bulletCol != moveToCol || moveToRow < innerCannon.row + 1 || moveToRow > innerCannon.bulletRow + 1)
								: (innerCannon.bulletCol != moveToCol || moveToRow < innerCannon.bulletRow - 1 || moveToRow > innerCannon.row - 1);
							if (!doMove)
							{
								if (innerCannon.direction == 3 && 
								    moveToCol == innerCannon.bulletCol && 
								    moveToRow == innerCannon.row + 1 && 
								    innerCannon.bulletRow == innerCannon.row && 
								    innerCannon.shotLength <= Coordinates.cannon_shot_step)
								{
									doMove = true;
								}
								else if (innerCannon.direction == 2 && 
								         moveToCol == innerCannon.bulletCol && 
								         moveToRow == innerCannon.row - 1 && 
								         innerCannon.bulletRow == innerCannon.row &&
								         innerCannon.shotLength >= -Coordinates.cannon_shot_step)
								{
									doMove = true;
								}
							}
						}
						// The first blocking cannon ends the scan; otherwise a later cannon would
						// overwrite doMove with true.
						if (!doMove)
						{
							break;
						}
					}
				}
			}
				
			if (doMove)
			{
				//Enemies (- - - -):
				Enemy e = area.Enemies.Find(b => (b.PosCol == moveToCol && b.PosRow == moveToRow && !b.Destroyed));
				// An undestroyed enemy on the target cell blocks outright.
				doMove = e == null;
				if (doMove)
				{
					List<Enemy> es = area.Enemies.FindAll(b => (!b.Destroyed && (b.PosRow == moveToRow || b.PosCol == moveToCol)));
					
					// Running enemies on the same line also block. For example, an enemy running
					// right at column 5 blocks when the target row is its row and either the
					// target column or the current column is 4.
					foreach (Enemy inner in es)
					{
						if (inner.Action == (int)EnemyAction.RunRight || inner.Action == (int)EnemyAction.RunLeft)
						{
							if (inner.Action == (int)EnemyAction.RunRight)
                                //Right
							{
								doMove = (inner.PosRow != moveToRow || (moveToCol != inner.PosCol - 1 && col != inner.PosCol - 1));
							}
							else
                                //Left
							{
								doMove = (inner.PosRow != moveToRow || (moveToCol != inner.PosCol + 1 && col != inner.PosCol + 1));
							}
							
						}
						else if (inner.Action == (int)EnemyAction.RunDown || inner.Action == (int)EnemyAction.RunUp)
						{
							if (inner.Action == (int)EnemyAction.RunUp)
                                //Up
							{
								doMove = (inner.PosCol != moveToCol || (moveToRow != inner.PosRow - 1 && row != inner.PosRow - 1));
							}
							else
                                //Down
							{
								doMove = (inner.PosCol != moveToCol || (moveToRow != inner.PosRow + 1 && row != inner.PosRow + 1));
							}
						}
						// In slide mode the enemy is destroyed and the object jumps onto its cell.
						// Move still returns false and clears slideDirection.
						if (!doMove)
						{
							if (slide)
							{
								inner.Destroy();
								col = inner.PosCol;
								row = inner.PosRow;
							}
							break;
						}
					}
				}
			}
			
			if (doMove)
			{
				//Bullets (.1.2.)
				foreach (Bullet inner in bullets)
				{
					// Unlike cannonShots, bullets block whatever their Destroy flag.
					if (inner.PosCol == moveToCol && inner.PosRow == moveToRow)
					{
						doMove = false;
						break;
					}
				}
			}
			
			//Result
			int oldCol = col;
			// Keeps the pre-move cell so the slide gating below can undo the step.
			int oldRow = row;
			if (doMove)
			{
				col = moveToCol;
				row = moveToRow;
				view.PlaySound(sound);
			}
			
            else
            {
                if (slide)
                    slideDirection = 0;
            }

			// If TargetsDestroyByBoxSlide is true for the target cell, sliding stops, whether or
			// not the move happened.
			if (slide && area.TargetsDestroyByBoxSlide(moveToCol, moveToRow, area.Enemies))
			{
				slideDirection = 0;
			}
			
			// While sliding, the step is kept only when animFrame wraps to 0. With animCount 4,
			// the first three calls return to the old cell and the fourth keeps the step, yet each
			// returns true and plays the sound.
			if (slide && slideDirection != 0)
			{
				if (doMove)
				{
					animFrame++;
					if (animFrame == animCount)
						animFrame = 0;
					if (animFrame != 0)
					{
						col = oldCol;
						row = oldRow;
					}
				}
			}
			return doMove;
		}
		
		public void Hide()
		{
			visible = false;
		}
		
		/// <summary>
		/// showExplosion is always cleared, but only objects built with canDestroy are hidden and
		/// flagged destroy.
		/// </summary>
		public void Destroy()
		{
			showExplosion = false;
			if (canDestroy)
			{
				visible = false;
				destroy = true;
			}
		}

		// Bomb:
		public List<Position> GetExplosionArea(int start, int end)
		{
			// Builds a square of side |start|+end+1 from (col+start, row+end), going right along
			// each row and then down. For start -1 and end 1 at (5,5), that gives 3x3 cells from
			// (4,6) to (6,4).
			int c = col + start;
			int r = row + end;
			
			int totalVertical = Math.Abs(start) + end + 1;
			List<Position> positions = new List<Position>();
			
			for (int I = 0; I < totalVertical; I++)
			{
				for (int i = 0; i < totalVertical; i++)
				{
					positions.Add(new Position(c, r));
					c++;
				}
				c = col + start;
				r--;
			}
			return positions;
		}

		/// <summary>
		/// Called once per frame. When shotFrame passes shotDelay it resets and toggles
		/// startShotSeries, so firing and quiet phases alternate. Inside a firing phase a shot is
		/// due when shotFrame is 0 or a multiple of seriesDelay; with shotDelay 5 and seriesDelay
		/// 2, shots come at 0, 2 and 4. A nonzero shotFrame takes the modulo, so seriesDelay must
		/// not be 0 there.
		/// </summary>
		public bool CanDoNextShot()
		{
			shotFrame++;
			if (shotFrame > shotDelay)
			{
				shotFrame = 0;
				startShotSeries = !startShotSeries;
			}
			if (!startShotSeries)
				return false;
			return (shotFrame == 0) || (startShotSeries && shotFrame % seriesDelay == 0);
		}

		/// <summary>
		/// Every rotateDelay+1 calls this moves rotateIndex by rotate and resets shotFrame. Past an
		/// end, rotateRestart 0 wraps around; otherwise rotate flips and the index steps back. A
		/// 3-entry route with rotate 1 gives 0,1,2,2,1,0,0,1. rotateRoad is dereferenced, so it
		/// must be set.
		/// </summary>
		public void CalculateRotate()
		{
			rotateFrame++;
			if (rotateFrame > rotateDelay)
			{
				rotateFrame = 0;
				shotFrame = 0;
				rotateIndex += rotate;
				if (rotateIndex > rotateRoad.Length - 1)
				{
					if (rotateRestart == 0) 
					{
						rotateIndex = 0;
					} else 
					{
						rotate = -rotate;
						rotateIndex += rotate;
					}
				} else if (rotateIndex < 0) 
				{
					if (rotateRestart == 0) 
					{
						rotateIndex = rotateRoad.Length - 1;
					} else 
					{
						rotate = -rotate;
						rotateIndex += rotate;
					}
				}
				if (rotateIndex < rotateRoad.Length)
					curr_direction = rotateRoad[rotateIndex];
			}
		}

		//For animation of girls and box slide
		public void Animate()
		{
			// Changes animFrame once every animDelay+1 calls, wrapping at animCount. With
			// animDelay 2 and animCount 3, every third call moves through 0,1,2,0.
			animIndex++;
			if (animIndex > animDelay)
			{
				animIndex = 0;
				animFrame++;
				if (animFrame >= animCount)
				{
					animFrame = 0;
				}
			}
		}

		/// <summary>
		/// Returns at once if the hero is already under magnet attraction or direction isn't 1 to
		/// 4. Otherwise it walks outward from the next cell (4 and 1 along columns, 3 and 2 along
		/// rows) while IsEmptyField holds. On the hero's cell it starts RunMagnetAttraction with
		/// this object's direction and cell. The scan stops at the first non-empty cell, so the
		/// hero's cell must count as empty.
		/// </summary>
		public void TrackHero(GameArea area, Hero hero)
		{
			if (hero.magnetAttraction)
				return;

            int dir_x = 0;
            int dir_y = 0;

            if (direction == 4)
                dir_x = 1;
            else if (direction == 1)
                dir_x = -1;
            else if (direction == 3)
                dir_y = 1;
            else if (direction == 2)
                dir_y = -1;

            if (dir_x == 0 && dir_y == 0) return;

			bool catchHero = false;
			int moveToCol = col + dir_x;
			int moveToRow = row + dir_y;
			
			do
			{
				if (area.IsEmptyField(moveToCol, moveToRow, true, true))
				{
					if (moveToCol == hero.PosCol && moveToRow == hero.PosRow)
					{
						hero.RunMagnetAttraction(direction, col, row);
						break;
					}
				}
				else
				{
					break;
				}
				moveToCol += dir_x;
				moveToRow += dir_y;
			} while (!catchHero);
		}
	}
}
