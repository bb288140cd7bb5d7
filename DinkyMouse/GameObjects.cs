/*
 * Defines the moving and static objects of a grid-based game drawn with OpenGL ES 1.1, and a
 * parser that reads level lines into object records. Bullet keeps a pixel position (PosX, PosY)
 * and a grid cell (PosCol, PosRow). UpdatePosition moves it by Speed and works out the cell again
 * from GameArea's cell step and offsets. DetectCollision tests that cell, or the next one, against
 * the area's object lists, the hero and the enemies, and sets the Hide, Destroy and explosion
 * flags. Explosion, BoxTarget, Cheese, Teleport and Door each take one fixed cell of a texture
 * atlas and hand drawing to GLHelper. GameLevel turns semicolon-separated lines into
 * GameLevelObject records.
 */
using System;
using System.Collections.Generic;
using OpenTK.Graphics.ES11;
using Android.Util;
using Android.Hardware;
using Android.Content;
using System.Timers;

namespace DinkyMouse
{
	/// <summary>
	/// Class Bullet
	/// </summary>
	public class Bullet
	{
		public int ActionDirection { get; set; } //1 - Left, 2 - Down, 3 - Up, 4 - Right
		public float Speed { get; set; }
		public float ScaleX { get; set; }
		public float ScaleY { get; set; }
		
		public float PosX { get; set; }
		public float PosY { get; set; }

		public float StartAreaDiffX { get; set; }
		public float StartAreaDiffY { get; set; }

		/// <summary>
		/// StartPosCol and StartPosRow mark the cell that fired the bullet; the first constructor
		/// sets them to -1. DetectCollision ignores a cannon with shots in this cell, and treats it
		/// like an empty cell behind the bullet when it hits the hero.
		/// </summary>
		public int StartPosCol { get; set; }
		public int StartPosRow { get; set; }
		public int PosCol { get; set; }
		public int PosRow { get; set; }
		/// <summary>
		/// Cell offset along the direction of travel, -1, 0 or 1. DetectCollision uses it to test
		/// the next cell when nextArea is true, and sets it back to 0 after a hit inside the area.
		/// </summary>
		public int DiffCol { get; set; }
		public int DiffRow { get; set; }

		public int TextureNumber;
		public int[] Textures;
		
		public float CellSize { get; set; }
		public float SpeedStep { get; set; }
		public bool Hide { get; set; }
		public bool Destroy { get; set; }
		/// <summary>
		/// Once a hit happens inside the current area this becomes true and stays true. It is later
		/// passed on to decide which way an explosion is shifted.
		/// </summary>
		public bool DestroyAtHeroPos { get; set; }
		public bool CanTargetDestroy { get; set; }
		public bool HideExplosion { get; set; }
		/// <summary>
		/// Counts down by SpeedStep on each call to CalculateFramesToDestroy and on each collision;
		/// Destroy is set when it drops below zero.
		/// </summary>
		public float FramesToExplosion { get; set; }
		public int CurrFrame { get; set; }
		
		/// <summary>
		/// Id of the shooter. Bullets with the same OwnerId do not collide with each other, and an
		/// enemy is not hit by a bullet carrying its own ID.
		/// </summary>
		public int? OwnerId { get; set; }
		public bool CanDrawOnScrollArea { get; set; }

		private float[] vertices;
		private float[] texture1;
		private float[] texture2;
		private float[] texture3;
		private float[] texture4;
		private byte[] indices;

		/// <summary>
		/// Builds a template bullet that holds the atlas cells and scale. Its four direction
		/// sprites are atlas columns textCol to textCol+3 on row textRow. With speedStep 4, Speed
		/// is a quarter of CellStepX, so one cell takes four updates, and FramesToExplosion starts
		/// at 12.
		/// </summary>
		public Bullet(int textureNumber, GameArea gameArea, float speedStep, int textRow, int textCol, float pixel)
		{
			Hide = false;
			CanTargetDestroy = false;
			HideExplosion = false;
			FramesToExplosion = speedStep * 3;
			Destroy = false;
			DestroyAtHeroPos = false;
			SpeedStep = speedStep;

			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices();

			texture1 = Coordinates.GetFromArray(textRow, textCol, pixel);
			texture2 = Coordinates.GetFromArray(textRow, textCol + 1, pixel);
			texture3 = Coordinates.GetFromArray(textRow, textCol + 2, pixel);
			texture4 = Coordinates.GetFromArray(textRow, textCol + 3, pixel);
			
			ActionDirection = GC.actionDown;
			PosX = gameArea.HeroPosX + gameArea.DiffX;
			PosY = gameArea.HeroPosY - gameArea.DiffY;
			PosCol = gameArea.HeroCol;
			PosRow = gameArea.HeroRow;

			TextureNumber = textureNumber;
			ScaleY = gameArea.CellScaleY;
			ScaleX = gameArea.CellScaleX;
			
			Speed = gameArea.CellStepX / SpeedStep;
			CellSize = gameArea.CellStepX;
			StartPosRow = -1;
			StartPosCol = -1;
			CanDrawOnScrollArea = true;
		}

		/// <summary>
		/// Fires from the hero: flags, cell size and speed come from the template, and direction
		/// and position come from the hero. The bullet starts half a cell ahead of the hero along
		/// its facing, and its cell is the hero's cell plus DiffCol and DiffRow.
		/// </summary>
		public Bullet(Bullet bullet, Hero hero, GameArea gameArea, int speedStep, int startPosCol, int startPosRow, int idOwner)
		{
			CurrFrame = 0;
			Hide = bullet.Hide;
			CanTargetDestroy = bullet.CanTargetDestroy;
			Destroy = bullet.Destroy;
			FramesToExplosion = bullet.FramesToExplosion;
			DestroyAtHeroPos = bullet.DestroyAtHeroPos;
			
			CellSize = bullet.CellSize;
			ActionDirection = hero.ActionDirection;
			
			float diffX = 0F;
			DiffCol = 0;
			if (ActionDirection == GC.actionLeft) 
			{
				diffX = -CellSize / 2;
				DiffCol = -1;
			}
			else if (ActionDirection == GC.actionRight)
			{
				diffX = CellSize / 2;
				DiffCol = 1;
			}

			float diffY = 0F;
			DiffRow = 0;
			if (ActionDirection == GC.actionUp)
			{
				diffY = CellSize / 2;
				DiffRow = 1;
			}
			else if (ActionDirection == GC.actionDown)
			{
				diffY = -CellSize / 2;
				DiffRow = -1;
			}

			PosX = hero.PosX + diffX;
			PosY = hero.PosY + diffY;
			PosCol = hero.PosCol + DiffCol;
			PosRow = hero.PosRow + DiffRow;

			SpeedStep = speedStep;
			Speed = gameArea.CellStepX / SpeedStep;
			StartPosCol = startPosCol;
			StartPosRow = startPosRow;
			OwnerId = idOwner;
			CanDrawOnScrollArea = true;
		}

		/// <summary>
		/// Fires from a cannon. A spinning cannon shoots along its current direction; any other
		/// cannon shoots along its fixed direction. Vertically, the bullet is placed one full cell
		/// ahead and then moved back half a cell, so it sits half a cell out (Up: row*step + step -
		/// step/2). Horizontally DiffCol stays 0, so it sits only half a cell from the cannon's
		/// column.
		/// </summary>
		public Bullet(Bullet bullet, GameObject cannonWithShots, GameArea gameArea, int startCol, int startRow, int idOwner) 
		{
			CurrFrame = 0;
			Hide = bullet.Hide;
			CanTargetDestroy = bullet.CanTargetDestroy;
			Destroy = bullet.Destroy;
			FramesToExplosion = bullet.FramesToExplosion;
			DestroyAtHeroPos = bullet.DestroyAtHeroPos;

			CellSize = bullet.CellSize;
			ActionDirection = cannonWithShots.direction == Coordinates.DIRECTION_SPIN ? cannonWithShots.curr_direction : cannonWithShots.direction;
			
			DiffCol = 0;
			float diffX = 0F;
			if (ActionDirection == GC.actionLeft)
			{
				diffX = -CellSize / 2;
			}
			else if (ActionDirection == GC.actionRight)
			{
				diffX = CellSize / 2;
			}
			DiffRow = 0;
			float diffY = 0F;
			if (ActionDirection == GC.actionUp)
			{
				diffY = -CellSize / 2;
				DiffRow = 1;
			}
			else if (ActionDirection == GC.actionDown)
			{
				diffY = CellSize / 2;
				DiffRow = -1;
			}

			PosX = cannonWithShots.col * gameArea.CellStepX + gameArea.DiffX + (gameArea.CellStepX * DiffCol) + diffX;
			PosY = cannonWithShots.row * gameArea.CellStepY - gameArea.DiffY + (gameArea.CellStepY * DiffRow) + diffY;
			
			PosCol = cannonWithShots.col + DiffCol;
			PosRow = cannonWithShots.row + DiffRow;
			
			SpeedStep = bullet.SpeedStep;
			Speed = gameArea.CellStepX / SpeedStep;
			StartPosRow = startRow;
			StartPosCol = startCol;
			OwnerId = idOwner;
			CanDrawOnScrollArea = true;
		}


		/// <summary>
		/// Fires from an enemy, always downwards. PosY = (row-1)*CellStepY - DiffY + CellStepY/2
		/// puts the bullet half a cell below the enemy, and PosRow is the enemy's row minus one.
		/// The start cell is copied from the template.
		/// </summary>
		public Bullet(Bullet bullet, Enemy enemy, GameArea gameArea, int ownerId)
		{
			CurrFrame = 0;
			Hide = bullet.Hide;
			CanTargetDestroy = bullet.CanTargetDestroy;
			Destroy = bullet.Destroy;
			FramesToExplosion = bullet.FramesToExplosion;
			DestroyAtHeroPos = bullet.DestroyAtHeroPos;

			CellSize = bullet.CellSize;
			ActionDirection = GC.actionDown;
						
			DiffCol = 0;
			
			DiffRow = -1;
			

			PosX = enemy.PosCol * gameArea.CellStepX + gameArea.DiffX + (gameArea.CellStepX * DiffCol);
			PosY = enemy.PosRow * gameArea.CellStepY - gameArea.DiffY + (gameArea.CellStepY * DiffRow) + (gameArea.CellStepY / 2);

			PosCol = enemy.PosCol + DiffCol;
			PosRow = enemy.PosRow + DiffRow;

			SpeedStep = bullet.SpeedStep;
			Speed = gameArea.CellStepX / SpeedStep;
			StartPosCol = bullet.StartPosCol;
			StartPosRow = bullet.StartPosRow;
			OwnerId = ownerId;
			CanDrawOnScrollArea = true;
		}

		/// <summary>
		/// Picks a sprite by direction, using the numbering in the ActionDirection comment: 1 uses
		/// texture1, 4 texture2, 2 texture3 and 3 texture4. Any other value draws nothing.
		/// </summary>
		public void DrawTexture()
		{
			switch (ActionDirection)
			{
				case 3:
				{
					GLHelper.DrawTrianglesTexture(Textures, TextureNumber, vertices, texture4, indices, PosX, PosY);		
					break;
				}
				case 2:
				{
					GLHelper.DrawTrianglesTexture(Textures, TextureNumber, vertices, texture3, indices, PosX, PosY);		
					break;
				}
				case 4:
				{
					GLHelper.DrawTrianglesTexture(Textures, TextureNumber, vertices, texture2, indices, PosX, PosY);		
					break;
				}
				case 1:
				{
					GLHelper.DrawTrianglesTexture(Textures, TextureNumber, vertices, texture1, indices, PosX, PosY);		
					break;
				}
			}	
		}

		public void Draw()
		{
			// Resets the modelview matrix and pushes it, so the cell scale below only affects this
			// bullet. The identity loaded after the pop leaves a clean matrix for the next object.
			GL.MatrixMode(All.Modelview);
			GL.LoadIdentity();
			GL.PushMatrix();
			
			GL.Scale(ScaleX, ScaleY, 1);
			GL.Translate(0, 0, 0);
			
			// Blending with One and OneMinusSrcAlpha treats the texture colours as already
			// multiplied by their alpha.
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
			
			DrawTexture();

			GL.PopMatrix();
			GL.LoadIdentity();
		}

		/// <summary>
		/// With SpeedStep 4 and a start of 12, the values go 8, 4, 0 and then -4. Destroy is set on
		/// the fourth call, because zero itself does not count.
		/// </summary>
		public void CalculateFramesToDestroy()
		{
			FramesToExplosion -= SpeedStep;

			if (FramesToExplosion < 0)
			{
				Destroy = true;
			}
		}

		/// <summary>
		/// Along b's axis of motion the exact coordinate is kept. Across it, the position snaps to
		/// the centre of b's cell (col*CellStepX + DiffX, or row*CellStepY - DiffY). The cell is
		/// then worked out again from b's raw position.
		/// </summary>
		public void SetPosition(Bullet b, GameArea gameArea)
		{
			PosX = (b.ActionDirection == GC.actionLeft || b.ActionDirection == GC.actionRight) ? b.PosX : (b.PosCol * gameArea.CellStepX + gameArea.DiffX);
			PosY = (b.ActionDirection == GC.actionUp || b.ActionDirection == GC.actionDown) ? b.PosY : (b.PosRow * gameArea.CellStepY - gameArea.DiffY);
			// Math.Round with no mode rounds midpoints to the even number. With |DiffX| 0.4, PosX
			// 0.5 and CellStepX 0.2, the value 4.5 gives column 4.
			PosCol = (int)Math.Round(((Math.Abs(gameArea.DiffX) + b.PosX) / gameArea.CellStepX), 0); //установить нынешнюю колонку
			PosRow = (int)Math.Round(((gameArea.DiffY + b.PosY) / gameArea.CellStepY), 0); //установить нынешний ряд
			ActionDirection = b.ActionDirection;
		}

		/// <summary>
		/// Tests one cell: the current one, or, when nextArea is true, the one offset by DiffCol or
		/// DiffRow along the motion axis. Only visible objects count. The environment lists are
		/// checked in a fixed order and the first match wins. checkOnlyHeroEnemies skips the whole
		/// environment chain, so only the hero and enemy checks run.
		/// </summary>
		public bool DetectCollision(GameArea gameArea, GameView view, List<Bullet> cannonShots, Hero hero, bool nextArea, bool checkOnlyHeroEnemies)
		{
			int DiffR = 0;
			if (ActionDirection == GC.actionUp || ActionDirection == GC.actionDown)
			{
				DiffR = nextArea ? DiffRow : 0;	
			}
			
			int DiffC = 0;
			if (ActionDirection == GC.actionLeft || ActionDirection == GC.actionRight)
			{
				DiffC = nextArea ? DiffCol : 0;
			}

			bool result = false;

			if (!checkOnlyHeroEnemies)
			{
				var envWall = gameArea.Walls.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
				result = envWall != null;
				
				if (!result)
				{
					var envBox = gameArea.Boxes.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
					result = envBox != null;
					
					if (!result)
					{
						var envBoxSlide = gameArea.BoxSlides.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
						result = envBoxSlide != null;

						if (!result)
						{
							var envCannons = gameArea.Cannons.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
							result = envCannons != null;

							if (!result)
							{
								// The cannon sitting on the bullet's start cell is skipped, so a
								// shot does not collide with the cannon that fired it.
								var envCannonShots = gameArea.CannonsWithShots.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR) &&
								                                                         (g.col != this.StartPosCol || g.row != this.StartPosRow));
								result = envCannonShots != null;

								if (!result)
								{
									var envGun = gameArea.Guns.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
									result = envGun != null;

									if (!result)
									{
										var envCheese = gameArea.Cheeses.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
										result = envCheese != null;

										if (!result)
										{
											var envTeleport = gameArea.Teleports.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
											result = envTeleport != null;

											if (!result)
											{
												var envDoor = gameArea.Doors.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
												result = envDoor != null;

												if (!result)
												{
													var envKey = gameArea.Keys.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
													result = envKey != null;

													if (!result)
													{
														// Only the first live bullet found in the cell is
														// looked at. If it has the same owner the result
														// stays false, even if another bullet in that cell
														// belongs to someone else. On a hit both bullets are
														// hidden and marked.
														var bullet = cannonShots.Find(g => !g.Destroy && g.PosCol == (PosCol + DiffC) && g.PosRow == (PosRow + DiffR));
														result = bullet != null && bullet.OwnerId != this.OwnerId;
														if (result)
														{
															Hide = true;
															CanTargetDestroy = true;
															bullet.Hide = true;
															bullet.CanTargetDestroy = true;
														}
														
														if (!result)
														{
															// Reaching the exit cell counts as a hit, but with
															// no extra flags.
															result = gameArea.ExitCol == PosCol + DiffC && gameArea.ExitRow == (PosRow + DiffR);
															if (!result && !nextArea)
															{
																// Bombs, box targets and enemies are only checked in
																// the current cell, not when looking ahead.
																var bomb = gameArea.Bombs.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
																result = bomb != null;
																if (result)
																{
																	// The bomb is only flagged to show its explosion,
																	// and the bullet hides its own.
																	bomb.showExplosion = true;
																	HideExplosion = true;
																	CanTargetDestroy = true;
																}
																else
																{
																	var envBoxTargets = gameArea.BoxTargets.Find(g => g.visible && g.col == (PosCol + DiffC) && g.row == (PosRow + DiffR));
																	result = envBoxTargets != null;
																	if (result)
																	{
																		CanTargetDestroy = true;
																		HideExplosion = true;
																		Destroy = true;

																		envBoxTargets.Destroy();
																	}
																	else if (!nextArea)
																	{
																		//убиваем врагов
																		if (!result)
																		{
																			// A throwaway Enemy carries the cell coordinates
																			// into the area's enemy collision test.
																			Enemy enemyTest = new Enemy();
																			enemyTest.PosCol = PosCol + DiffC;
																			enemyTest.PosRow = PosRow + DiffR;
																			result = gameArea.CannonBulletsDetectCollisions(enemyTest, true);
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

				if (result)
				{
					// Any environment hit shortens the explosion countdown by one step, on top of
					// any flags set above.
					FramesToExplosion -= SpeedStep;
				}

				if (result)
				{
					//обнуляем расчитываемый сдвиг при отображении взрыва внутри области игры
					if (!nextArea)
					{
						DiffCol = 0;
						DiffRow = 0;
					}
					if (!DestroyAtHeroPos)
					{
						DestroyAtHeroPos = !nextArea;
					}

					//прячем пулю
					if (!nextArea)
					{
						// In look-ahead mode the bullet is not hidden and keeps moving; only the
						// true result is returned.
						Hide = true;
						Destroy = true;
					}
					return result;
				}
			}
			
			//проверяем на столкноение с героем
			if (!nextArea && !result)
			{
				// OwnerId 0 lets the bullet pass through the hero's cell. A null OwnerId counts as
				// a hit.
				if (hero.PosCol == PosCol + DiffC && hero.PosRow == PosRow + DiffR)
				{
					if (!OwnerId.HasValue || OwnerId != 0)
					{
						// Looks at the cell behind the bullet, opposite to its motion: moving left
						// gives diffC +1, moving down gives diffR +1.
						int diffC = 0;
						int diffR = 0;
						if (ActionDirection == GC.actionLeft || ActionDirection == GC.actionRight)
						{
							diffC = ActionDirection == GC.actionLeft ? 1 : -1;
						}
						if (ActionDirection == GC.actionUp || ActionDirection == GC.actionDown)
						{
							diffR = ActionDirection == GC.actionDown ? 1 : -1;
						}
						//убиваем героя
						if (gameArea.IsEmptyField(PosCol + diffC, PosRow + diffR) || (PosCol + diffC == StartPosCol && PosRow + diffR == StartPosRow))
						{
							HideWithoutExplosion();
							hero.ShowDestroyExplosion = true;
							hero.Destroy(view.HERO_DESTROYED_FRAMES);
							DestroyAtHeroPos = true;
							return result;
						}
						Hide = true;
						Destroy = true;
						return true;
					}
				}

				//проверяем на столкноение с врагами, если столкновение не произошло и не игрок
				var env = gameArea.Enemies.FindAll(e => !e.Destroyed);
				foreach (Enemy enemy in env)
				{
					if (enemy.PosCol == PosCol + DiffC && enemy.PosRow == PosRow + DiffR)
					{
						if (!OwnerId.HasValue || OwnerId != enemy.ID)
						{
							//прячем пулю
							HideWithoutExplosion();
							enemy.Destroy();
							if (!DestroyAtHeroPos)
							{
								DestroyAtHeroPos = !nextArea;
							}
							return result;
						}
					}
				}
			}	
			
			return result;
		}

		/// <summary>
		/// Sets the flags for a silent removal; Destroy is left unchanged.
		/// </summary>
		private void HideWithoutExplosion()
		{
			CanTargetDestroy = true;
			HideExplosion = true;
			Hide = true;
		}

		public void UpdatePosition(GameArea area)
		{
			// A destroyed bullet no longer moves and its cell stays the same.
			if (Destroy)
			{
				return;
			}

			// CurrFrame cycles from 0 to SpeedStep-1; with SpeedStep 4 it goes 1, 2, 3, 0.
			CurrFrame += 1;
			if (CurrFrame > SpeedStep - 1)
			{
				CurrFrame = 0;
			}

			switch (ActionDirection)
			{
				case 1:
				{
					PosX -= Speed;
					break;
				}
				case 4:
				{
					PosX += Speed;
					break;
				}
				case 2:
				{
					PosY -= Speed;
					break;
				}
				case 3:
				{
					PosY += Speed;
					break;
				}
			}

			// The same cell formula as in SetPosition, so the bullet's position and cell stay in
			// step after each move.
			PosCol = (int)Math.Round(((Math.Abs(area.DiffX) + PosX) / area.CellStepX), 0);
			PosRow = (int)Math.Round(((area.DiffY + PosY) / area.CellStepY), 0);
		}
	}

	/// <summary>
	/// Class Explosion
	/// </summary>
	public class Explosion
	{
		public int[] Textures;

		private int TextureNumber;
		private float[] vertices;
		private float[] texture;
		private byte[] indices;
		private int Size;

		public int Col { get; set; }
		public int Row { get; set; }
		public float DiffX { get; set; }
		public float DiffY { get; set; }
		public float DiffRate { get; set; }

		private int ActionDirection;
		private bool DestroyAtHeroPos;
		public bool DestroyHero;
		private bool PlaySound;

		public int FramesToHide { get; set; }
		public bool Hide { get; set; }

		/// <summary>
		/// Builds a template explosion. Size 1 takes atlas row 2, column 5, and a shift rate of
		/// 0.3. Any other size takes column 6 and 0.2.
		/// </summary>
		public Explosion(int textureNumber, int size, float pixel, int framesHide)
		{
			TextureNumber = textureNumber;

			DiffRate = size == 1 ? 0.3F : 0.2F;
			texture = Coordinates.GetFromArray(2, size == 1 ? 5 : 6, pixel);
			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices();
			Size = size;
			FramesToHide = framesHide;
			Hide = false;
		}
		
		/// <summary>
		/// Shares the template's arrays, since arrays are reference types, and adds the place,
		/// direction and flags of one explosion.
		/// </summary>
		public Explosion(Explosion e, int col, int row, int actionDirection, bool destroyAtHeroPos, bool destroyHero, bool playSound)
		{
			TextureNumber = e.TextureNumber;

			Textures = e.Textures;
			DiffRate = e.DiffRate;
			Size = e.Size;
			texture = e.texture;
			vertices = e.vertices;
			indices = e.indices;
			FramesToHide = e.FramesToHide;

			Col = col;
			Row = row;
			ActionDirection = actionDirection;

			DestroyAtHeroPos = destroyAtHeroPos;
			DestroyHero = destroyHero;

			PlaySound = playSound;
			
			Hide = false;
		}
		
		/// <summary>
		/// Explosion for the hero's death: the cell is -1, -1 and the direction is 0, so Draw adds
		/// no shift.
		/// </summary>
		public Explosion(Explosion e, Hero hero)
		{
			TextureNumber = e.TextureNumber;

			Textures = e.Textures;
			DiffRate = e.DiffRate;
			Size = e.Size;
			texture = e.texture;
			vertices = e.vertices;
			indices = e.indices;
			FramesToHide = e.FramesToHide;

			Col = -1;
			Row = -1;
			ActionDirection = 0;

			DestroyAtHeroPos = true;
			DestroyHero = true;

			PlaySound = true;
			
			Hide = false;
		}

		public void DrawTexture(GameArea gameArea, GameView view, bool playSound)
		{
			// The explosion is drawn first. The sound is picked by Size and played with Col and
			// Row, which Draw has already set.
			GLHelper.DrawExplosionPolygonTexture(Textures, TextureNumber, vertices, texture, indices, this, gameArea, view);
			
			if (playSound)
			{
				if (Size == 1)
				{
					view.PlaySoundCloseHero(view.SOUND_TARGET_BIG_DESTROY, Col, Row);
				}
				else
				{
					view.PlaySoundCloseHero(view.SOUND_TARGET_SMALL_DESTROY, Col, Row);
				}
			}
		}
		
		public void Draw(GameArea gameArea, GameView view, int col, int row, int actionDirection, bool destroyAtHeroPos, bool destroyHero, bool playSound)
		{
			Col = col;
			Row = row;
			DiffX = 0F;
			DiffY = 0F;
			
			// Shifts the explosion along the bullet's direction by CellStep * DiffRate * side.
			// side changes sign when destroyAtHeroPos is true. For example, with CellStepY 0.1,
			// rate 0.3 and moving down, DiffY is -0.06, or +0.09 at the hero. Directions other
			// than 1 to 4 give no shift.
			int side;
			switch (actionDirection)
			{
				case 2:
				{
					side = (destroyAtHeroPos) ? -3 : 2;
					DiffY = -gameArea.CellStepY * DiffRate * side;
					break;
				}
				case 3:
				{
					side = (destroyAtHeroPos) ? -2 : 3;
					DiffY = gameArea.CellStepY * DiffRate *  side;
					break;
				}
				case 1:
				{
					side = (destroyAtHeroPos) ? -3 : 3;
					DiffX = -gameArea.CellStepX * DiffRate * side;
					break;
				}
				case 4:
				{
					side = (destroyAtHeroPos) ? -2 : 2;
					DiffX = gameArea.CellStepX * DiffRate * side;
					break;
				}
			}
			
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
			
			DrawTexture(gameArea, view, playSound);
		}
		
		/// <summary>
		/// Draws once per call while frames remain, and plays the sound only on the first drawn
		/// frame. With FramesToHide 3, three calls draw and the third sets Hide. A start value of 0
		/// hides at once without drawing.
		/// </summary>
		public void DrawFrame(GameArea gameArea, GameView view)
		{
			if (FramesToHide > 0)
			{
				Draw(gameArea, view, Col, Row, ActionDirection, DestroyAtHeroPos, DestroyHero, PlaySound);
				PlaySound = false;
				FramesToHide -= 1;
			}

			if (FramesToHide == 0)
			{
				Hide = true;
			}
		}
	}
	
	/// <summary>
	/// Class BoxTarget
	/// </summary>
	public class BoxTarget
	{
		public int[] Textures;
		
		private int TextureNumber;
		private float[] vertices;
		private float[] texture;
		private byte[] indices;

		/// <summary>
		/// Uses atlas row 1, column 3. GLHelper places the sprite using the game area.
		/// </summary>
		public BoxTarget(int textureNumber, float pixel)
		{
			TextureNumber = textureNumber;

			texture = Coordinates.GetFromArray(1, 3, pixel);
			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices();
		}

		public void DrawTexture(GameArea gameArea)
		{
			GLHelper.DrawBoxTargetsPolygonTexture(Textures, TextureNumber, vertices, texture, indices, gameArea);
		}

		public void Draw(GameArea gameArea)
		{
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
			DrawTexture(gameArea);
		}
	}
	
	/// <summary>
	/// Class Cheese
	/// </summary>
	public class Cheese
	{
		public int[] Textures;
		
		private int TextureNumber;
		private float[] vertices;
		private float[] texture;
		private byte[] indices;

		/// <summary>
		/// Uses atlas row 1, column 6; placement is left to GLHelper with the game area.
		/// </summary>
		public Cheese(int textureNumber, float pixel)
		{
			TextureNumber = textureNumber;

			texture = Coordinates.GetFromArray(1, 6, pixel);
			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices();
		}

		public void DrawTexture(GameArea gameArea)
		{
			GLHelper.DrawCheesesPolygonTexture(Textures, TextureNumber, vertices, texture, indices, gameArea);
		}

		public void Draw(GameArea gameArea)
		{
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
			DrawTexture(gameArea);
		}
	}
	
	/// <summary>
	/// Class Teleport
	/// </summary>
	public class Teleport
	{
		public int[] Textures;
		
		private int TextureNumber;
		private float[] vertices;
		private float[] texture;
		private byte[] indices;

		/// <summary>
		/// Uses atlas row 1, column 7; placement is left to GLHelper with the game area.
		/// </summary>
		public Teleport(int textureNumber, float pixel)
		{
			TextureNumber = textureNumber;

			texture = Coordinates.GetFromArray(1, 7, pixel);
			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices();
		}

		public void DrawTexture(GameArea gameArea)
		{
			GLHelper.DrawTeleportPolygonTexture(Textures, TextureNumber, vertices, texture, indices, gameArea);
		}

		public void Draw(GameArea gameArea)
		{
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
			DrawTexture(gameArea);
		}
	}
	
	/// <summary>
	/// One parsed level entry. Fields that do not apply to its Type stay 0 or empty.
	/// </summary>
	public class GameLevelObject
	{
		public int Type { get; set; }
		public String TextureType { get; set; }
		public int TeleportCol { get; set; }
		public int TeleportRow { get; set; }
		public int Direction { get; set; }
		public int ShotDelay { get; set; }
		public int SeriesDelay { get; set; }
		public int Rotate { get; set; }
		public int RotateDelay { get; set; }
		public int[] RotateRoad { get; set; }
		public int RotateRestart { get; set; }
		public string Algorithm { get; set; }
		
		public GameLevelObject( int type, int teleportCol, int teleportRow, int direction, int shotDelay, int seriesDelay,
		                       int rotate, int rotateDelay, int[] rotateRoad, string algorithm, string textureType)
		{
			Type = type;
			TeleportCol = teleportCol;
			TeleportRow = teleportRow;
			Direction = direction;
			ShotDelay = shotDelay;
			SeriesDelay = seriesDelay;
			Rotate = rotate;
			RotateDelay = rotateDelay;
			RotateRestart = 0;
			// The last road entry is RotateRestart, and it is dropped from the road only when it
			// is 0. [2,3,1,0] gives road [2,3,1] with restart 0; [2,3,1] gives road [2,3,1] with
			// restart 1. A null or empty road gives an empty road with restart 0.
			if (rotateRoad == null || rotateRoad.Length == 0)
			{
				RotateRoad = new int[0];	
			}
			else
			{
				int roadLength = rotateRoad[rotateRoad.Length - 1] != 0 ? rotateRoad.Length : rotateRoad.Length - 1;
				RotateRoad = new int[roadLength];
				for (int i = 0; i < RotateRoad.Length; i++)
				{
					RotateRoad[i] = rotateRoad[i];
				}
				
				RotateRestart = rotateRoad[rotateRoad.Length - 1];
			}
			
			Algorithm = algorithm;
			TextureType = textureType;
		}
	}
	
	public class GameLevel
	{
		public List<GameLevelObject> objects { get; set; }

		/// <summary>
		/// Each line becomes one object whose fields depend on its type and field count. When the
		/// count does not match, the extra fields are ignored and the object keeps zero defaults.
		/// </summary>
		public GameLevel(string[] gameLevel)
		{
			objects = new List<GameLevelObject>();
			
			foreach (var g in gameLevel)
			{
				String[] ar = g.Split(new char[] {';'});
				// Split always returns at least one element, so even an empty line adds an object.
				if (ar.Length > 0) 
				{
					int teleportCol = 0;
					int teleportRow = 0;
					// A first field that is not an integer makes the line a wall, and the text,
					// with CR and LF removed, becomes its texture type. A numeric wall code keeps
					// its digits as the texture type.
					int type = Numbers.IsInt(ar[0]) ? Numbers.GetInt(ar[0]) : GC.objectWall;
					string textureType = type == GC.objectWall ? ar[0].Replace("\r", "").Replace("\n", "") : "";
					
					int direction = 0;
					int shotDelay = 0;
					int seriesDelay = 0;
					int rotate = 0;
					int rotateDelay = 0;
					int[] rotateRoad = new int[0];
					string algorithm = "";

					if (type == GC.objectMagnet && ar.Length == 2)
					{
						direction = Numbers.GetInt(ar[1]); //цвет замка
					}
					else if (type == GC.objectCannon && ar.Length == 3)
					{
						direction = Numbers.GetInt(ar[1]); //номер секции
						rotate = Numbers.GetInt(ar[2]); //ряд
					}
					else if (type == GC.objectCannonWithShots && (ar.Length == 4 || ar.Length == 7))
					{
						direction = Numbers.GetInt(ar[1]);
						shotDelay = Numbers.GetInt(ar[2]);
						seriesDelay = Numbers.GetInt(ar[3]);
						if (ar.Length == 7)
						{
							rotate = Numbers.GetInt(ar[4]);
							rotateDelay = Numbers.GetInt(ar[5]);
							// The seventh field is a dash-separated road, for example "1-2-0",
							// which GameLevelObject turns into road [1,2] with restart 0.
							var roadParts = ar[6].Split(new char[] {'-'});
							rotateRoad = new int[roadParts.Length];
							for (int i = 0; i < rotateRoad.Length; i++)
							{
								rotateRoad[i] = Numbers.GetInt(roadParts[i]);
							}
						}
					}
					else if ((type == GC.objectTeleport) && ar.Length == 3)
					{
						teleportCol = Numbers.GetInt(ar[1]);
						teleportRow = Numbers.GetInt(ar[2]);
					}
					else if (type == GC.objectEnemyHorizontal || type == GC.objectEnemyVertical || type == GC.objectEnemyCircle || type == GC.objectEnemyWithShots)
					{
						// Enemies take an optional algorithm string as the second field; without
						// it the algorithm stays empty.
						if (ar.Length == 2)
						{
							algorithm = ar[1];
						}
					}
						
					objects.Add(new GameLevelObject(type, teleportCol, teleportRow, direction, shotDelay, seriesDelay, rotate, rotateDelay, rotateRoad, algorithm, textureType));
				}
			}
		}
	}
	
	/// <summary>
	/// Class Door
	/// </summary>
	public class Door
	{
		public int[] Textures;
		
		private int TextureNumber;
		private float[] vertices;
		private float[] texture;
		private byte[] indices;

		/// <summary>
		/// Uses atlas row 1, column 8; placement is left to GLHelper with the game area.
		/// </summary>
		public Door(int textureNumber, float pixel)
		{
			TextureNumber = textureNumber;

			texture = Coordinates.GetFromArray(1, 8, pixel);
			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices();
		}

		public void DrawTexture(GameArea gameArea)
		{
			GLHelper.DrawDoorsPolygonTexture(Textures, TextureNumber, vertices, texture, indices, gameArea);
		}

		public void Draw(GameArea gameArea)
		{
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
			DrawTexture(gameArea);
		}
	}
}
