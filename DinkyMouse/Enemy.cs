/*
 * Moves and draws one enemy sprite on the cell grid of a GameArea. A prototype built from a
 * texture sheet holds twelve frame coordinate sets. Per-level copies share those sets and parse an
 * algorithm string into either column or row patrol bounds or, for circle enemies, a waypoint
 * trace expanded into every cell along it. Once per tick the caller runs UpdatePosition, which may
 * fire a bullet, plays sounds, checks the cell ahead and the view's bullets, picks a direction,
 * moves PosX/PosY by FrameSpeed and advances CurrFrame. Draw applies the cell scale and picks the
 * texture from Action and CurrFrame.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
	public class Enemy
	{
		private int TextureNumber;
		/// <summary>
		/// Texture handles passed to GLHelper; neither constructor sets them, so SetTextures must
		/// be called before Draw.
		/// </summary>
		public int[] Textures;
		private float[] vertices;
		/// <summary>
		/// Three images per direction: 1-3 for RunDown, 4-6 for RunLeft, 7-9 for RunUp and 10-12
		/// for RunRight, as selected in DrawTexture.
		/// </summary>
		private float[] texture1, texture2, texture3, texture4, texture5, texture6, texture7, texture8, texture9, texture10, texture11, texture12;
		private byte[] indices;
		/// <summary>
		/// Set when CalculateTraceDirection finds a collision between cells; cleared again at the
		/// end of each decision there.
		/// </summary>
		private bool detectCollision;
		/// <summary>
		/// Position saved when a trace decision is made, restored if a collision is met before the
		/// next cell is reached.
		/// </summary>
		private float LastPosX;
		private float LastPosY;
		/// <summary>
		/// While true, ChangePosition does not move the enemy; set when both neighbouring cells on
		/// the movement axis are blocked.
		/// </summary>
		private bool Locked;
		
		public int Action { get; set; }
		public int Frames { get; set; }
		public int CurrFrame { get; set; }
		public float Speed { get; set; }
		public float FrameSpeed { get; set; }
		public float ScaleX { get; set; }
		public float ScaleY { get; set; }
		public float PosX { get; set; }
		public float PosY { get; set; }
		public int PosCol { get; set; }
		public int PosRow { get; set; }
		public int colCount { get; set; }
		public int rowCount { get; set; }
		public bool Destroyed { get; set; }
		
		public int Type { get; set; }
		public int directionIndex { get; set; }
		public int MinCol { get; set; }
		public int MaxCol { get; set; }
		public int MinRow { get; set; }
		public int MaxRow { get; set; }
		public bool checkMinMaxCols  { get; set; }
		public bool checkMinMaxRows { get; set; }
		 
		/// <summary>
		/// Waypoints parsed for circle enemies, with 0-based columns and rows mirrored against
		/// RowCount.
		/// </summary>
		public List<Position> Trace { get; set; }
		/// <summary>
		/// Every cell along Trace in order, each with an Index equal to its list position; trace
		/// movement looks cells up here.
		/// </summary>
		public List<Position> AllTracePositions { get; set; }
		public int traceIndex { get; set; }
		public bool reverseDirection { get; set; }
		public bool fullCircle { get; set; }

		public List<Bullet> Bullets { get; set; }
		public Bullet bullet { get; set; }
		/// <summary>
		/// Ticks between shots; zero disables shooting.
		/// </summary>
		public int shotDelay { get; set; }
		public int shotFrame { get; set; }

		public int RepeatFrame { get; set; } //повторять кадры с уменьшеной скоростью 
		/// <summary>
		/// Look-ahead distance for collision checks; the copying constructor's formula works out to
		/// half of Speed.
		/// </summary>
		public float FramePosMargin { get; set; }

		/// <summary>
		/// Tick counter for the non-circle sound, cycling from 0 to 50.
		/// </summary>
		public int SoundRepeatFrame { get; set; }
		
		public int ID { get; set; }


		/// <summary>
		/// Placeholder enemy that starts destroyed and has no textures or trace.
		/// </summary>
		public Enemy()
		{
			Destroyed = true;
		}

		/// <summary>
		/// Builds a prototype. Texture number 21 uses sheet row 4, columns 1-3, for all four
		/// directions; any other number takes columns 7-9 from rows 6, 8, 7 and 9 for down, left,
		/// up and right. A Frames of zero becomes 1 because FrameSpeed later divides by it.
		/// </summary>
		public Enemy(int textureNumber, int frames, int repeatFrame, float pixel)
		{
			Destroyed = false;
			TextureNumber = textureNumber;
			
			vertices = Coordinates.GetVertices();
			indices =  Coordinates.GetIndices ();
			
			if (textureNumber == 21) {
				texture1 = Coordinates.GetFromArray (4, 1, pixel);
				texture2 = Coordinates.GetFromArray (4, 2, pixel);
				texture3 = Coordinates.GetFromArray (4, 3, pixel);
				texture4 = Coordinates.GetFromArray (4, 1, pixel);
				texture5 = Coordinates.GetFromArray (4, 2, pixel);
				texture6 = Coordinates.GetFromArray (4, 3, pixel);
				texture7 = Coordinates.GetFromArray (4, 1, pixel);
				texture8 = Coordinates.GetFromArray (4, 2, pixel);
				texture9 = Coordinates.GetFromArray (4, 3, pixel);
				texture10 = Coordinates.GetFromArray (4, 1, pixel);
				texture11 = Coordinates.GetFromArray (4, 2, pixel);
				texture12 = Coordinates.GetFromArray (4, 3, pixel);
			} else {
				texture1 = Coordinates.GetFromArray (6, 7, pixel);
				texture2 = Coordinates.GetFromArray (6, 8, pixel);
				texture3 = Coordinates.GetFromArray (6, 9, pixel);
				texture4 = Coordinates.GetFromArray (8, 7, pixel);
				texture5 = Coordinates.GetFromArray (8, 8, pixel);
				texture6 = Coordinates.GetFromArray (8, 9, pixel);
				texture7 = Coordinates.GetFromArray (7, 7, pixel);
				texture8 = Coordinates.GetFromArray (7, 8, pixel);
				texture9 = Coordinates.GetFromArray (7, 9, pixel);
				texture10 = Coordinates.GetFromArray (9, 7, pixel);
				texture11 = Coordinates.GetFromArray (9, 8, pixel);
				texture12 = Coordinates.GetFromArray (9, 9, pixel);
			}

			Frames = frames != 0 ? frames : 1; 
			RepeatFrame = repeatFrame;
			SoundRepeatFrame = 0;
		}
		
		/// <summary>
		/// Creates a placed enemy from a prototype. The texture, vertex and index arrays are shared
		/// with the prototype by reference, and Textures and bullet are left for SetTextures and
		/// SetBullet.
		/// </summary>
		public Enemy(Enemy enemy, GameArea gameArea, int startCol, int startRow, int type, float? speed, string algorithm, int id)
		{
			Type = type;
			Destroyed = false;
			
			TextureNumber = enemy.TextureNumber;
			vertices = enemy.vertices;
			indices = enemy.indices;
			texture1 = enemy.texture1;
			texture2 = enemy.texture2;
			texture3 = enemy.texture3;
			texture4 = enemy.texture4;
			texture5 = enemy.texture5;
			texture6 = enemy.texture6;
			texture7 = enemy.texture7;
			texture8 = enemy.texture8;
			texture9 = enemy.texture9;
			texture10 = enemy.texture10;
			texture11 = enemy.texture11;
			texture12 = enemy.texture12;

			// With no speed given, the enemy covers one cell width per full animation cycle.
			Speed = speed != null ? (float)speed : gameArea.CellStepX;

			Frames = enemy.Frames;
			RepeatFrame = enemy.RepeatFrame;
						
			Action = 0;
			colCount = gameArea.ColCount;
			rowCount = gameArea.RowCount;

			ScaleY = gameArea.CellScaleY;
			ScaleX = gameArea.CellScaleX;

			// Distance per tick, so one cycle of Frames * RepeatFrame ticks covers Speed; e.g.
			// Speed 30, Frames 3 and RepeatFrame 2 move 5 per tick over 6 ticks.
			FrameSpeed = Speed / Frames / RepeatFrame;
						
			CurrFrame = 1;
			PosCol = startCol;
			PosRow = startRow;
			PosX = PosCol * gameArea.CellStepX;
			PosY = PosRow * gameArea.CellStepY;

			MinCol = 0;
			MaxCol = 0;
			MinRow = 0;
			MaxRow = 0;
			checkMinMaxCols = false;  
			checkMinMaxRows = false; 
						
			Trace = new List<Position>() ;
			AllTracePositions = new List<Position>();
			Bullets = new List<Bullet>();
			bullet = null;
			traceIndex = 0;
			reverseDirection = false;
			fullCircle = false;
			shotDelay = 0;
			shotFrame = 0;
						
			// Type and the empty lists above must be set first, since parsing branches on Type and
			// fills Trace and AllTracePositions.
			ParseAlgorithm (algorithm, gameArea);

			ID = id;

			SoundRepeatFrame = 0;

			FramePosMargin = (FrameSpeed * RepeatFrame * Frames)/2;
		}

		/// <summary>
		/// Non-circle types read "first-second[-delay]" as column bounds for horizontal and
		/// shooting enemies, or as row bounds for vertical ones, and start moving from first toward
		/// second. Circle enemies read "col-row" pairs as waypoints.
		/// </summary>
		void ParseAlgorithm (string algorithm, GameArea area)
		{
			string[] arr = algorithm.Split('-');

			if (Type != (int)EnemyType.Circle) {
				if(arr.Length < 2)
				{
					// A single value gets a second bound of 0: "5" becomes "5-0", so MinCol 0,
					// MaxCol 5 and moving left, and with MinCol 0 the bounds go unchecked, so only
					// collisions turn it.
					string temp = algorithm + "-0";
					arr = temp.Split('-');
				}
				
				if (arr.Length > 1) {
					int first = Numbers.GetInt(arr[0]);
					int second = Numbers.GetInt(arr[1]);
					
					switch(Type)
					{
					case (int)EnemyType.Horizontal:
					case (int)EnemyType.WithShots:
						MinCol = first <= second ? first : second;
						MaxCol = second > first ? second : first;
						directionIndex = first <= second ? 1 : -1;
						Action = (directionIndex == 1) ? (int)EnemyAction.RunRight : (int)EnemyAction.RunLeft;
						if(Type == (int)EnemyType.WithShots)
						{
							// An optional third part sets the shot delay, 10 ticks if absent.
							shotDelay = arr.Length > 2 ? Numbers.GetInt(arr[2]) : 10;
						}
						break;
						
					case (int)EnemyType.Vertical:
						MinRow = first >= second ? first : second;
						MaxRow = second >= first ? first : second;

						// Rows are mirrored against RowCount, so the larger input becomes the
						// smaller MinRow; e.g. RowCount 20 and "3-8" give MinRow 12 and MaxRow 17,
						// moving up.
						MinRow = area.RowCount - MinRow;
						MaxRow = area.RowCount - MaxRow;

						directionIndex = first <= second ? 1 : -1;
						Action = (directionIndex == 1) ? (int)EnemyAction.RunUp : (int)EnemyAction.RunDown;
						break;
					}
				}
				
				// Bounds apply only when both are above zero, so a bound of 0, or a row bound
				// equal to RowCount, turns off the check for that axis.
				checkMinMaxCols = MinCol > 0 && MaxCol > 0;
				checkMinMaxRows = MinRow > 0 && MaxRow > 0;
			}
			else
			{
				int step = 0;
				// Values are read two at a time; a trailing column with no row gets row 0. A pair
				// is skipped unless its column and mirrored row are both positive; e.g. RowCount
				// 20 and "2-5-6-5" give waypoints (1, 15) and (5, 15).
				for(int i = 0; i < arr.Length; i+=2)
				{
					int x = Numbers.GetInt(arr[i]);
					int y = 0;
					
					if((i+1) < arr.Length)
					{
						y = Numbers.GetInt(arr[i+1]);
					}

					if(y > 0) y = area.RowCount - y;
										
					if(x > 0 && y > 0)
					{
						// Columns in the string are 1-based and stored 0-based; step numbers only
						// the waypoints kept.
						Trace.Add(new Position(x-1, y, step));
						step++;
					}
				}
				
				CalculateStartDirection();

				CheckFullCircle();
			}

			//AllTracePositions
			int index = 0;
			// Expands consecutive waypoints into every cell between them, one cell at a time; e.g.
			// (1, 15) to (5, 15) adds columns 2, 3 and 4 before the next waypoint, giving Index
			// values 0 to 4. For non-circle types Trace is empty and nothing is added.
			for(int n = 0; n < Trace.Count; n++)
			{
				AllTracePositions.Add(new Position(Trace[n].Col, Trace[n].Row, index));
				index++;

				if(n+1 < Trace.Count)
				{
					int differenceCol = Trace[n+1].Col - Trace[n].Col;
					int differenceRow = Trace[n+1].Row - Trace[n].Row;

					//row
					if(differenceCol != 0)
					{
						int increment = differenceCol > 0 ? 1 : -1;
						int nextCol = increment;

						// Minus one because the far waypoint is added by the next pass of the
						// outer loop.
						differenceCol = Math.Abs(differenceCol) - 1;
						if(differenceCol > 0)
						{
							for(; differenceCol > 0; differenceCol--)
							{
								AllTracePositions.Add(new Position(Trace[n].Col + nextCol, Trace[n].Row, index));
								index++;
								nextCol += increment;
							}
						}
					}

					//col
					if(differenceRow != 0)
					{
						int increment = differenceRow > 0 ? 1 : -1;
						int nextRow = increment;
						
						differenceRow = Math.Abs(differenceRow) - 1;
						if(differenceRow > 0)
						{
							for(; differenceRow > 0; differenceRow--)
							{
								AllTracePositions.Add(new Position(Trace[n].Col, Trace[n].Row + nextRow, index));
								index++;
								nextRow += increment;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// A column change takes priority over a row change, and when both cells match Action is
		/// left as it was. A higher row means RunUp, matching ChangePosition, which adds to PosY
		/// for RunUp.
		/// </summary>
		void SetDirection (int index, int next_index, List<Position> trace)
		{
			//horizontal
			if (trace [index].Col != trace [next_index].Col) {
				Action = (trace [index].Col < trace [next_index].Col) ? (int)EnemyAction.RunRight : (int)EnemyAction.RunLeft;
			} else {
				//vertical
				if (trace [index].Row != trace [next_index].Row) {
					Action = (trace [index].Row < trace [next_index].Row) ? (int)EnemyAction.RunUp : (int)EnemyAction.RunDown;
				}
			}
		}
		
		/// <summary>
		/// A trace whose last waypoint repeats the first is a loop: the duplicate is removed, and
		/// GetNextIndex then wraps instead of bouncing.
		/// </summary>
		void CheckFullCircle ()
		{
			Position start = Trace.Find (t => t.Index == 0);
			Position end = Trace.Find (t => t.Index == Trace.Count - 1);

			if (start != null && end != null) {
				fullCircle = (start.Col == end.Col && start.Row == end.Row);
				if (fullCircle) {
					Trace.Remove (end);
				}
			}
		}
		
		/// <summary>
		/// Points the enemy from the first waypoint toward the second; with fewer than two
		/// waypoints Action stays as the constructor left it.
		/// </summary>
		void CalculateStartDirection ()
		{
			if (Trace.Count < 2) {
				return;
			}
			
			SetDirection (0, 1, Trace);
		}

		public void SetTextures(int[] textures)
		{
			Textures = textures;
		}

		public void SetBullet(Bullet bullet)
		{
			this.bullet = bullet;
		}

		/// <summary>
		/// CurrFrame picks the image within the direction's three: ticks 1-3 and 10-12 show the
		/// third, 4-6 and 13-15 the second, and any other tick the first. A 12-tick cycle therefore
		/// shows third, second, first, third. An Action outside the four run values draws nothing.
		/// </summary>
		public void DrawTexture(GameArea gameArea)
		{
			switch (CurrFrame) {
			case 1:
			case 2:
			case 3:
			case 10:
			case 11:
			case 12:
				switch (Action) {
				case (int)EnemyAction.RunDown:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture3, indices, gameArea, PosX, PosY);
					break;
				case (int)EnemyAction.RunLeft:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture6, indices, gameArea, PosX, PosY);
					break;
				case (int)EnemyAction.RunUp:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture9, indices, gameArea, PosX, PosY);
					break;
				case (int)EnemyAction.RunRight:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture12, indices, gameArea, PosX, PosY);
					break;
				}
				break;
				
			case 4:
			case 5:
			case 6:
			case 13:
			case 14:
			case 15:
				switch (Action) {
				case (int)EnemyAction.RunDown:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture2, indices, gameArea, PosX, PosY);
					break;
				case (int)EnemyAction.RunLeft:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture5, indices, gameArea, PosX, PosY);
					break;
				case (int) EnemyAction.RunUp:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture8, indices, gameArea, PosX, PosY);
					break;
				case (int)EnemyAction.RunRight:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture11, indices, gameArea, PosX, PosY);
					break;
				}
				break;
				
			default:
				switch (Action) {
				case (int)EnemyAction.RunDown:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture1, indices, gameArea, PosX, PosY);
					break;
				case (int)EnemyAction.RunLeft:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture4, indices, gameArea, PosX, PosY);
					break;
				case (int)EnemyAction.RunUp:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture7, indices, gameArea, PosX, PosY);
					break;
				case (int)EnemyAction.RunRight:
					GLHelper.DrawEnemyTexture (Textures, TextureNumber, vertices, texture10, indices, gameArea, PosX, PosY);
					break;
				}
				break;
			}
		}
		
		public void Destroy()
		{
			Destroyed = true;
		}
		
		/// <summary>
		/// Resets the modelview matrix, scales by the cell scale and draws with premultiplied-alpha
		/// blending; the matrix is reset again afterwards so later drawing does not inherit the
		/// scale.
		/// </summary>
		public void Draw(GameArea gameArea)
		{
			GL.MatrixMode (All.Modelview);
			GL.LoadIdentity ();
			GL.PushMatrix ();
			
			GL.Scale (ScaleX, ScaleY, 1.0f);
			GL.Translate (0.0f, 0.0f, 0.0f);

			GL.BlendFunc (All.One, All.OneMinusSrcAlpha);
			
			DrawTexture(gameArea);
			
			GL.PopMatrix ();
			GL.LoadIdentity();
		}
		
		/// <summary>
		/// Cycles CurrFrame from 1 to Frames * RepeatFrame and back to 1; tick 1 marks the start of
		/// each cell step used by the trace and lock logic.
		/// </summary>
		void IncreaseFrame ()
		{
			CurrFrame += 1;
			if (CurrFrame > Frames * RepeatFrame) {
				CurrFrame = 1;
			}
		}

		/// <summary>
		/// Circle enemies play the walk sound on ticks 1 and 5; others play the bird sound when the
		/// counter is 0, which is once every 51 ticks. Both pass the enemy's cell to the view.
		/// </summary>
		void PlaySound(GameView view)
		{
			if(Type == (int)EnemyType.Circle)
			{
				if(CurrFrame == 1 || CurrFrame == 5)
				{
					view.PlaySoundCloseHero(view.SOUND_ENEMY_WALK, PosCol, PosRow);
				}
			}
			else
			{
				if(SoundRepeatFrame == 0)
				{
					view.PlaySoundCloseHero(view.SOUND_BIRD, PosCol, PosRow);
				}
			}
			SoundRepeatFrame += 1;
			if (SoundRepeatFrame > 50) {
				SoundRepeatFrame = 0;
			}
		}
		
		/// <summary>
		/// Fires every shotDelay ticks, e.g. the 10th, 20th and so on for a delay of 10, using the
		/// template from SetBullet. A bullet that already collides where it spawns is not kept, and
		/// a small explosion is drawn at its cell instead; the shot sound plays either way.
		/// </summary>
		void ShotBullet(GameArea area, GameView view, int ownerId)
		{
			if(shotDelay == 0)
				return;
			
			shotFrame += 1;
			if(shotFrame == shotDelay)
			{
				shotFrame = 0;
				if(bullet != null)
				{
					Bullet item = new Bullet(bullet, this, area, ownerId);
					
					if(!item.DetectCollision(area, view, view.cannonShots, view.hero, false, false))
					{
						Bullets.Add(item);
					}
					else
					{
						view.explosionSmall.Draw(area, view, item.PosCol, item.PosRow, 0, false, false, false);
					}
					
					view.PlaySoundCloseHero(view.SOUND_ENEMY_SHOT, PosCol, PosRow);
				}
			}
		}

		/// <summary>
		/// Linear search of AllTracePositions for the given cell.
		/// </summary>
		bool IsOnTrace(int col, int row)
		{
			bool onTrace = AllTracePositions.Find (t => t.Col == col && t.Row == row) != null;			

			return onTrace;
		}

		/// <summary>
		/// Looping traces wrap past either end. Open traces bounce, flipping reverseDirection and
		/// stepping back inward: with 5 cells, an index of 5 becomes 3 and an index of -1 becomes
		/// 1.
		/// </summary>
		int GetNextIndex(int next_index, int Count)
		{
			if (fullCircle) {
				if (next_index > Count - 1) {
					next_index = 0;
				} else if (next_index < 0) {
					next_index = Count - 1;
				}
			} else {
				if ((next_index > Count - 1) || (next_index < 0)) {
					reverseDirection = !reverseDirection;
				}

				if(next_index > Count - 1)
				{
					next_index = Count - 2;
				}

				if(next_index < 0)
				{
					next_index = 1;
				}
			}

			return next_index;
		}
		
		/// <summary>
		/// Direction is chosen only at tick 1, when the enemy sits on a cell. Between cells, a
		/// collision reverses travel, snaps back to the position saved at the last decision,
		/// restarts the cycle at tick 1 and falls through to choose again; otherwise the method
		/// returns.
		/// </summary>
		void CalculateTraceDirection (GameArea area, GameView view)
		{
			if (CurrFrame != 1) {
				if(!detectCollision)
				{
					detectCollision = (CheckCollision(area, view));
					if(detectCollision)
					{
						reverseDirection = !reverseDirection;
						PosX = LastPosX;
						PosY = LastPosY;
						CurrFrame = 1;
					}
				}

				if(!detectCollision)
				{
					return;
				}
			}

			LastPosX = PosX;
			LastPosY = PosY;

			// Only a cell that lies on the trace gets a new target; off the trace, direction is
			// unchanged.
			Position cur = AllTracePositions.Find (t => t.Col == PosCol && t.Row == PosRow);
			if (cur != null) {
				int next_index = reverseDirection ? cur.Index - 1 : cur.Index + 1;
								
				next_index = GetNextIndex (next_index, AllTracePositions.Count);

				// GetNextIndex can still return 1 for a one-cell trace, so the index is
				// range-checked.
				if (next_index >= 0 && next_index < AllTracePositions.Count) {
					Position next = AllTracePositions [next_index];

					// If the next cell is blocked, the enemy turns around through
					// CalculateTargetDirection rather than stepping into it.
					if(area.IsEmptyField(next.Col, next.Row))
					{
						SetDirection (cur.Index, next_index, AllTracePositions);
						traceIndex = next_index;
					}
					else
					{
						CalculateTargetDirection ();
					}
				}
			}

			detectCollision = false;
		}
		
		/// <summary>
		/// Reverses Action and the trace direction, provided traceIndex still points into
		/// AllTracePositions.
		/// </summary>
		void CalculateTargetDirection ()
		{			
			Position target = null;
						
			if(traceIndex >= 0 && traceIndex < AllTracePositions.Count)
			{
				target = AllTracePositions[traceIndex];				
			}
			
			if(target != null)
			{
				switch(Action)
				{
				case (int)EnemyAction.RunRight:		
					Action = (int)EnemyAction.RunLeft;	
					break;
				case (int)EnemyAction.RunLeft:					
					Action = (int)EnemyAction.RunRight;					
					break;
				
				case (int)EnemyAction.RunDown:					
					Action = (int)EnemyAction.RunUp;					
					break;
				case (int)EnemyAction.RunUp:					
					Action = (int)EnemyAction.RunDown;					
					break;
				}
				
				reverseDirection = !reverseDirection;
			}
		}
		
		/// <summary>
		/// A locked enemy does not move, but its cell is still recomputed, and only leftward motion
		/// is clamped, at 0. The cell is the rounded position with .NET's default
		/// round-half-to-even: PosX 47 with CellStepX 30 gives column 2, while exactly 15 gives 0.
		/// </summary>
		void ChangePosition(GameArea area)
		{
			if (!Locked) {
				switch (Action) {
				case (int)EnemyAction.RunLeft:
					PosX -= FrameSpeed;
					if (PosX < 0)
						PosX = 0;
					break;
				case (int)EnemyAction.RunRight:
					PosX += FrameSpeed;
					break;
				case (int)EnemyAction.RunDown:
					PosY -= FrameSpeed;
					break;
				case (int)EnemyAction.RunUp:
					PosY += FrameSpeed;
					break;
				}
			}
			
			PosCol = (int)Math.Round((double)(PosX / area.CellStepX), 0);
			PosRow = (int)Math.Round((double)(PosY / area.CellStepY), 0);
		}
		
		/// <summary>
		/// Cell reached by moving diffPosMargin along Action; e.g. moving right from PosX 65 with
		/// margin 15 and CellStepX 30 gives 80 / 30, column 3.
		/// </summary>
		void GetDiffPosition(GameArea area, out int col, out int row, float diffPosMargin)
		{
			float diffPosX = 0;
			float diffPosY = 0;
			
			if(Action == (int)EnemyAction.RunLeft || Action == (int)EnemyAction.RunRight)
			{
				diffPosX = (Action == (int)EnemyAction.RunLeft) ? -diffPosMargin : diffPosMargin;
			}
			
			if(Action == (int)EnemyAction.RunUp || Action == (int)EnemyAction.RunDown)
			{
				diffPosY = (Action == (int)EnemyAction.RunDown) ? -diffPosMargin : diffPosMargin;
			}
			
			col = (int)Math.Round((double)((PosX + diffPosX)/ area.CellStepX), 0);
			row = (int)Math.Round((double)((PosY + diffPosY)/ area.CellStepY), 0);
		}
		
		/// <summary>
		/// Also handles hits from the view's bullets: a live, visible bullet in the enemy's current
		/// cell fired by another owner is destroyed with its explosion hidden, and the enemy is
		/// destroyed. Returns whether the look-ahead cell or the current cell is not empty.
		/// </summary>
		bool CheckCollision (GameArea area, GameView view)
		{
			int row = 0, col = 0;
			
			GetDiffPosition(area, out col, out row, FramePosMargin);
			
			int curCol = (int)Math.Round((double)(PosX / area.CellStepX), 0);
			int curRow = (int)Math.Round((double)(PosY / area.CellStepY), 0);

			#region mouse<>bullet collision
			if(view.bullets != null && view.bullets.Count > 0)
			{
				for(int i  = 0; i < view.bullets.Count; i++)
				{
					Bullet item = view.bullets[i];
					if( !item.Destroy && !item.Hide && item.PosCol == curCol && item.PosRow == curRow)
					{
						if(item.OwnerId != ID)
						{
							item.Destroy = true;
							item.HideExplosion = true;
							Destroy();
						}
					}			
				}
			}
			#endregion
						
			return (!area.IsEmptyField (col, row) || !area.IsEmptyField(PosCol, PosRow));
		}
		
		/// <summary>
		/// Non-circle enemies turn back on a collision or once past a checked bound; moving left
		/// with MinCol 3 turns only at column 2. Circle enemies defer to CalculateTraceDirection,
		/// which runs its own collision check.
		/// </summary>
		void CalculateDirection(GameArea area, GameView view, bool collision)
		{
			if (Type != (int)EnemyType.Circle) {
				switch (Action) {
				case (int)EnemyAction.RunLeft:
					if ((checkMinMaxCols && PosCol < MinCol) || collision) {
						Action = (int)EnemyAction.RunRight;
					}
					break;
				case (int)EnemyAction.RunRight:
					if ((checkMinMaxCols && PosCol > MaxCol) || collision) {
						Action = (int)EnemyAction.RunLeft;
					}
					break;
				case (int)EnemyAction.RunDown:
					if ((checkMinMaxRows && PosRow < MinRow) || collision) {
						Action = (int)EnemyAction.RunUp;
					}
					break;
				case (int)EnemyAction.RunUp:
					if ((checkMinMaxRows && PosRow > MaxRow) || collision) {
						Action = (int)EnemyAction.RunDown;
					}
					break;
				}
			}
			else
			{
				CalculateTraceDirection(area, view);	
			}

			// At tick 1 after a collision, Locked becomes whether the cells on both sides along
			// the axis are blocked; otherwise it is cleared only on the last tick of a cycle with
			// no collision.
			if (CurrFrame == 1 && collision != false) {
				//check on second side
				if (Action == (int)EnemyAction.RunLeft || Action == (int)EnemyAction.RunRight) {
					Locked = (!area.IsEmptyField(PosCol - 1, PosRow) && !area.IsEmptyField(PosCol + 1, PosRow));
				} else {
					if (Action == (int)EnemyAction.RunUp || Action == (int)EnemyAction.RunDown) {
						Locked = (!area.IsEmptyField(PosCol, PosRow - 1) && !area.IsEmptyField(PosCol, PosRow + 1));
					}
				}

			} else {
				if (CurrFrame == Frames * RepeatFrame) {
					if (!collision) {
						Locked = false;
					}
				}
			}
		}
		
		/// <summary>
		/// One tick; nothing happens while the hero is destroyed or being destroyed. Collision is
		/// checked before the direction is chosen, and the frame advances last so
		/// CalculateDirection sees tick 1 at the start of each cycle.
		/// </summary>
		public void UpdatePosition(GameArea area, GameView view)
		{
			if(view.hero.Destroyed || view.hero.DestroyInProgress)
			{
				return;
			}
			
			if(Type == (int)EnemyType.WithShots)
			{
				ShotBullet(area, view, ID);
			}
			
			PlaySound(view);
			
			bool collision = CheckCollision(area, view);
			
			CalculateDirection(area, view, collision);
			
			ChangePosition(area);
			
			IncreaseFrame();
		}
	}
}
