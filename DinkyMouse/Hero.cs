/*
 * Models the player character on the level grid. It keeps a grid cell (PosCol, PosRow), a screen
 * position made from the cell size plus the area's scroll offsets DiffX and DiffY, and a separate
 * animated position that is drawn. UpdatePosition saves the last cell and position and then steps
 * the cell, or pulls it toward a magnet. Move computes the camera offsets for the new cell, and
 * StartAnimation begins drawing from the saved position. UpdateAnimation then blends position and
 * scroll frame by frame, snaps to the final values and runs any pending teleport. Destroy starts a
 * frame countdown that CheckFinishLevel runs down; when the hero is not being destroyed,
 * CheckFinishLevel detects reaching an enabled exit.
 */
using System;
using System.Collections.Generic;
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
	public class Hero
	{
		/// <summary>
		/// The frames per cell step: FrameSpeed is Speed / 6.
		/// </summary>
		public static int ANIM_FRAMES = 6;
		public static int START_DIRECTION = GC.actionRight;
		/// <summary>
		/// The length of the destroy countdown when the hero is pulled into the magnet's cell.
		/// </summary>
		static int MAGNET_DESTROY_FRAMES = 4;

		private int TextureNumber;
		public int TeleportTextureNumber;
		public int[] Textures;
		private float[] vertices;
		private List<float[]> textures;
		private byte[] indices;
		private GameArea area;
		private Explosion destroyExplosion;

		private int animFrame;
		private int animFrames;
		private float animStartDiffX;
		private float animStartDiffY;
		private float animEndDiffX;
		private float animEndDiffY;

		/// <summary>
		/// Set once by RunMagnetAttraction and read by UpdatePosition while magnetAttraction is
		/// true.
		/// </summary>
		private int magnetDirection;
		private int magnetCol;
		private int magnetRow;

		public float Speed { get; set; }
		public float FrameSpeed { get; set; }

		public int PosCol { get; set; }
		public int PosRow { get; set; }
		public float PosX { get; set; }
		public float PosY { get; set; }
		/// <summary>
		/// The previous cell and position, where the walk animation starts.
		/// </summary>
		public float lastPosX;
		public float lastPosY;
		public int lastPosCol;
		public int lastPosRow;
		public float AnimPosX { get; set; }
		public float AnimPosY { get; set; }
		public bool AnimInProgress { get; set; }

		public int Action { get; set; }
		public int ActionDirection { get; set; }
		public int LastActionDirection { get; set; }

		public int cheeseCount;
		public int shotCount;
		public int keysCount;

		public bool Destroyed { get; set; }
		public bool DestroyInProgress { get; set; }
		public bool FinishLevel { get; set; }
		public int FramesToDestroy { get; set; }
		public bool ShowDestroyExplosion { get; set; }

		public bool magnetAttraction;
		public bool canTeleport;
		public int teleportCol;
		public int teleportRow;

		public Hero(int textureNumber, GameArea gameArea, int teleportTextureNumber, float? speed)
		{
			TextureNumber = textureNumber;
			TeleportTextureNumber = teleportTextureNumber;

			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices();

			// 3 frames for each direction: left, down, up, right
			int[,] cells = new int[,] { { 8, 4 }, { 8, 1 }, { 9, 1 }, { 9, 4 } };
			textures = new List<float[]>();
			// The textures list is indexed direction * 3 + frame, with directions in GC action
			// order. For up (d = 2), frame 1 is index 7, taken from cell (9, 2).
			for (int d = 0; d < 4; d++)
			{
				for (int f = 0; f < 3; f++)
				{
					textures.Add(Coordinates.GetFromArray(cells[d, 0], cells[d, 1] + f, gameArea.Pixel));
				}
			}

			// A null speed means one cell width per move. animFrames is then round(CellStepX /
			// (Speed / 6)), which is 6 by default and 3 when Speed is twice the cell width, and
			// never less than 1.
			Speed = speed != null ? (float)speed : gameArea.CellStepX;
			FrameSpeed = Speed / ANIM_FRAMES;
			animFrames = Math.Max(1, (int)Math.Round(gameArea.CellStepX / FrameSpeed));

			// The constructor reuses RestartLevel so that a new hero and a restarted one start
			// from the same state.
			RestartLevel(gameArea);
		}

		public void RestartLevel(GameArea gameArea)
		{
			area = gameArea;

			PosCol = area.HeroCol;
			PosRow = area.HeroRow;

			cheeseCount = 0;
			shotCount = 0;
			keysCount = 0;

			Action = GC.actionNone;
			ActionDirection = START_DIRECTION;
			LastActionDirection = START_DIRECTION;

			AnimInProgress = false;
			Destroyed = false;
			DestroyInProgress = false;
			FinishLevel = false;
			FramesToDestroy = 0;
			ShowDestroyExplosion = false;
			destroyExplosion = null;
			magnetAttraction = false;
			canTeleport = false;

			float diffX, diffY;
			// On restart the camera jumps straight to the hero, with no scroll animation.
			CalculateCamera(area, out diffX, out diffY);
			area.DiffX = diffX;
			area.DiffY = diffY;
			area.ScrollArea = false;

			SetPositions(area);
		}

		private static int ColStep(int action)
		{
			// Left is -1 and right +1 column; down is -1 and up +1 row, so row numbers grow
			// upward.
			return action == GC.actionLeft ? -1 : action == GC.actionRight ? 1 : 0;
		}

		private static int RowStep(int action)
		{
			return action == GC.actionDown ? -1 : action == GC.actionUp ? 1 : 0;
		}

		private static int OppositeDirection(int direction)
		{
			switch (direction)
			{
				case GC.actionLeft: return GC.actionRight;
				case GC.actionRight: return GC.actionLeft;
				case GC.actionDown: return GC.actionUp;
				case GC.actionUp: return GC.actionDown;
			}
			return GC.actionNone;
		}

		// keep the hero between the margins of the visible area
		private void CalculateCamera(GameArea gameArea, out float diffX, out float diffY)
		{
			// The hero's position in area units before any scroll offset.
			float x = PosCol * gameArea.CellStepX;
			float y = PosRow * gameArea.CellStepY;

			// DiffX is MarginX - x clamped into [-max(0, MaxDiffX), 0]. With MarginX 3, x 10 and
			// MaxDiffX 20 it is -7; with x 2 it is clamped to 0.
			diffX = Math.Min(0, Math.Max(-Math.Max(0, gameArea.MaxDiffX), gameArea.MarginX - x));

			// DiffY keeps its current value while it lies in [y - MarginTop, y - MarginBottom] and
			// is then clamped into [0, max(0, MaxDiffY)]. With DiffY 0, y 8, MarginTop 5 and
			// MarginBottom 2 it becomes 3.
			diffY = Math.Min(Math.Max(gameArea.DiffY, y - gameArea.MarginTop), y - gameArea.MarginBottom);
			diffY = Math.Max(0, Math.Min(Math.Max(0, gameArea.MaxDiffY), diffY));
		}

		private void SetPositions(GameArea gameArea)
		{
			// DiffX is added and DiffY subtracted because the clamping keeps DiffX at zero or
			// below and DiffY at zero or above.
			PosX = PosCol * gameArea.CellStepX + gameArea.DiffX;
			PosY = PosRow * gameArea.CellStepY - gameArea.DiffY;
			lastPosX = PosX;
			lastPosY = PosY;
			lastPosCol = PosCol;
			lastPosRow = PosRow;
			AnimPosX = PosX;
			AnimPosY = PosY;
		}

		public void UpdatePosition(GameArea gameArea)
		{
			// No new step is taken while an animation, destruction or level finish is under way.
			if (AnimInProgress || DestroyInProgress || Destroyed || FinishLevel)
			{
				return;
			}

			if (magnetAttraction)
			{
				// The hero is pulled opposite the magnet's direction; if the next cell is the
				// magnet's own, it explodes there instead of moving.
				Action = OppositeDirection(magnetDirection);
				if (PosCol + ColStep(Action) == magnetCol && PosRow + RowStep(Action) == magnetRow)
				{
					ShowDestroyExplosion = true;
					Destroy(MAGNET_DESTROY_FRAMES);
					return;
				}
			}

			// Only actions 1 to 4 move the cell; no wall or object check is made here.
			if (Action >= GC.actionLeft && Action <= GC.actionRight)
			{
				lastPosX = PosX;
				lastPosY = PosY;
				lastPosCol = PosCol;
				lastPosRow = PosRow;

				PosCol += ColStep(Action);
				PosRow += RowStep(Action);
				PosX = PosCol * gameArea.CellStepX + gameArea.DiffX;
				PosY = PosRow * gameArea.CellStepY - gameArea.DiffY;
			}
		}

		public void ChangeDirection()
		{
			LastActionDirection = ActionDirection;
			Action = ActionDirection;
		}

		public void Move(GameArea gameArea)
		{
			animStartDiffX = gameArea.DiffX;
			animStartDiffY = gameArea.DiffY;
			// The end offsets are only computed here; UpdateAnimation moves DiffX and DiffY toward
			// them. ScrollDiff is the sum of both absolute changes.
			CalculateCamera(gameArea, out animEndDiffX, out animEndDiffY);

			gameArea.ScrollArea = animEndDiffX != animStartDiffX || animEndDiffY != animStartDiffY;
			gameArea.ScrollDiff = Math.Abs(animEndDiffX - animStartDiffX) + Math.Abs(animEndDiffY - animStartDiffY);
		}

		public void StartAnimation(GameArea gameArea, GameView view)
		{
			AnimInProgress = true;
			animFrame = 0;
			AnimPosX = lastPosX;
			AnimPosY = lastPosY;

			view.PlaySound(magnetAttraction ? view.SOUND_MAGNET_TRACK : view.SOUND_HERO_WALK);
		}

		public void UpdateAnimation(GameArea gameArea, GameView view)
		{
			animFrame++;
			// With animFrames 6, frame 3 gives progress 0.5.
			float progress = Math.Min(1f, (float)animFrame / animFrames);

			if (gameArea.ScrollArea)
			{
				// At progress 1 the exact end offsets are used, so no rounding error remains.
				float diffX = progress < 1f ? animStartDiffX + (animEndDiffX - animStartDiffX) * progress : animEndDiffX;
				float diffY = progress < 1f ? animStartDiffY + (animEndDiffY - animStartDiffY) * progress : animEndDiffY;
				float scrollX = diffX - gameArea.DiffX;
				float scrollY = diffY - gameArea.DiffY;
				gameArea.DiffX = diffX;
				gameArea.DiffY = diffY;
				// The Y delta is negated to match the opposite sign DiffY has in screen positions.
				view.RecalculateOnScrollArea(scrollX, -scrollY);
			}

			float fromX = lastPosCol * gameArea.CellStepX;
			float fromY = lastPosRow * gameArea.CellStepY;
			float toX = PosCol * gameArea.CellStepX;
			float toY = PosRow * gameArea.CellStepY;

			PosX = toX + gameArea.DiffX;
			PosY = toY - gameArea.DiffY;
			// For example, moving from column 2 to 3 with CellStepX 10 at progress 0.5 gives 25 +
			// DiffX.
			AnimPosX = fromX + (toX - fromX) * progress + gameArea.DiffX;
			AnimPosY = fromY + (toY - fromY) * progress - gameArea.DiffY;

			if (progress >= 1f)
			{
				AnimInProgress = false;
				gameArea.ScrollArea = false;
				// Positions are snapped to exact values, and a teleport happens only once the walk
				// has ended.
				SetPositions(gameArea);

				if (canTeleport)
				{
					Teleport(gameArea, view);
				}
			}
		}

		// teleport target: 1-based column and 1-based row counted from the top, as the cat traces
		private void Teleport(GameArea gameArea, GameView view)
		{
			canTeleport = false;

			// With RowCount 10, teleportRow 1 gives row 9 and teleportRow 10 gives row 0. A target
			// out of range is dropped, and canTeleport is already cleared.
			int col = teleportCol - 1;
			int row = gameArea.RowCount - teleportRow;
			if (col < 0 || col >= gameArea.ColCount || row < 0 || row >= gameArea.RowCount)
			{
				return;
			}

			PosCol = col;
			PosRow = row;

			float oldDiffX = gameArea.DiffX;
			float oldDiffY = gameArea.DiffY;
			float diffX, diffY;
			// The camera jumps to the destination, and the scroll deltas are passed with the same
			// sign convention that UpdateAnimation uses.
			CalculateCamera(gameArea, out diffX, out diffY);
			gameArea.DiffX = diffX;
			gameArea.DiffY = diffY;
			if (diffX != oldDiffX || diffY != oldDiffY)
			{
				view.RecalculateOnScrollArea(diffX - oldDiffX, oldDiffY - diffY);
			}

			SetPositions(gameArea);
			view.PlaySound(view.SOUND_TELEPORT);
		}

		public void RunMagnetAttraction(int direction, int col, int row)
		{
			// The first magnet wins; a later call is ignored while one is active or while the hero
			// is dying or has finished.
			if (DestroyInProgress || Destroyed || FinishLevel || magnetAttraction)
			{
				return;
			}

			magnetAttraction = true;
			magnetDirection = direction;
			magnetCol = col;
			magnetRow = row;
		}

		public void Destroy(int frames)
		{
			// Repeated calls keep the frame count from the first call.
			if (DestroyInProgress || Destroyed)
			{
				return;
			}

			DestroyInProgress = true;
			FramesToDestroy = frames;
			Action = GC.actionNone;
		}

		public void CheckFinishLevel(Exit exit, GameView view)
		{
			// While the hero is being destroyed, the exit check is skipped. The explosion is made
			// once at the hero's cell and drawn on each call, and with frames 4 Destroyed is set
			// on the fourth call.
			if (DestroyInProgress)
			{
				if (ShowDestroyExplosion)
				{
					if (destroyExplosion == null)
					{
						destroyExplosion = new Explosion(view.explosionBig, PosCol, PosRow, 0, true, true, true);
					}
					destroyExplosion.DrawFrame(area, view);
				}

				FramesToDestroy--;
				if (FramesToDestroy <= 0)
				{
					Destroyed = true;
				}
				return;
			}

			// The exit counts only when the hero is standing still on the exit cell and the exit
			// is enabled.
			if (!AnimInProgress && exit.Enable && PosCol == exit.Col && PosRow == exit.Row)
			{
				FinishLevel = true;
				view.PlaySound(view.SOUND_EXIT);
			}
		}

		public void DrawTexture()
		{
			// A direction outside 1 to 4 falls back to the left frames. While walking, animFrame
			// 1, 2, 3, 4, 5, 6 gives frames 1, 2, 2, 1, 1, 2; standing uses frame 0.
			int direction = ActionDirection >= GC.actionLeft && ActionDirection <= GC.actionRight ? ActionDirection - 1 : 0;
			int frame = AnimInProgress ? 1 + (animFrame / 2) % 2 : 0;

			GLHelper.DrawTrianglesTexture(Textures, TextureNumber, vertices, textures[direction * 3 + frame], indices, AnimPosX, AnimPosY);
		}

		public void Draw()
		{
			// The sprite is still drawn while the destroy countdown runs and disappears only once
			// Destroyed is set.
			if (Destroyed)
			{
				return;
			}

			GL.MatrixMode(All.Modelview);
			GL.LoadIdentity();
			GL.PushMatrix();

			GL.Scale(area.CellScaleX, area.CellScaleY, 1);
			GL.Translate(0, 0, 0);

			// One and OneMinusSrcAlpha blend the texture as premultiplied alpha.
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);

			DrawTexture();

			GL.PopMatrix();
			GL.LoadIdentity();
		}
	}
}
