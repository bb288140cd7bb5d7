/*
 * Draws a cannon's shot and moves it. All motion state is kept on the cannon's GameObject:
 * shotFrame and shotDelay for the firing pause, bulletCol and bulletRow for the cell the shot has
 * reached, shotLength for its partial reach into the next cell, and reverseDirection for advancing
 * or retreating. Each Draw call ticks the delay, then draws a trail segment for every whole cell
 * between cannon and shot, and advances shotLength through UpdatePosition. It then draws the
 * stretched leading segment, converts shotLength overflow into cell moves, and probes the next
 * cell, flipping reverseDirection on a hit.
 */
using OpenTK.Graphics.ES11;
using Android.App;
using Android.Content;

namespace DinkyMouse
{
    public class CannonBullet
    {
        public int[] Textures;
        int TextureNumber;
        float[] vertices;
        float[] texture;
        byte[] indices;
        public float DiffX { get; set; }
        public float DiffY { get; set; }
        public int Col { get; set; }
        public int Row { get; set; }

        /// <summary>
        /// Only the axis matters for the texture. LEFT or RIGHT picks row 2, column 7 from
        /// GetFromArray; UP, DOWN or any other value picks row 2, column 8.
        /// </summary>
        public CannonBullet(int textureNumber, int direction, float pixel)
        {
            TextureNumber = textureNumber;

            texture = Coordinates.GetFromArray(2, (direction == Coordinates.DIRECTION_LEFT || direction == Coordinates.DIRECTION_RIGHT ? 7 : 8), pixel);
            vertices = Coordinates.GetVertices();
            indices = Coordinates.GetIndices();
        }

        /// <summary>
        /// draw_vertices lets the same call draw the base quad for trail segments and a modified
        /// copy for the leading segment. This bullet is passed along with its current DiffX, DiffY,
        /// Col and Row.
        /// </summary>
        public void DrawTexture(GameArea gameArea, float[] draw_vertices)
        {
            GLHelper.DrawCannonBulletPolygonTexture(Textures, TextureNumber, draw_vertices, texture, indices, this, gameArea);
        }

        public void Draw(GameArea gameArea, GameView view, GameObject cannon)
        {
            // The delay counter only advances while running. With shotDelay 3, shotFrame starting
            // at 0 reads 1, 2, 3, then 4, which is reset to 0, so it is 0 on one call in four.
            // With shotDelay 0 it is never incremented.
            if (!view.IsPaused && view.startGame)
            {
                if (cannon.shotDelay > 0) cannon.shotFrame++; //делай выстрел с задержкой
                if (cannon.shotFrame > cannon.shotDelay) cannon.shotFrame = 0;
            }

            bool horizontal = (cannon.direction == Coordinates.DIRECTION_RIGHT || cannon.direction == Coordinates.DIRECTION_LEFT);
            // A shot that sits on the cannon's own cell with shotLength 0 stays there while
            // shotFrame is non-zero. In that case the method returns before drawing or calling
            // UpdatePosition. Once the shot has moved off the cell, the delay no longer holds it.
            if (cannon.shotFrame > 0) //задержка выстрела
            {
                if (horizontal && cannon.bulletCol == cannon.col && cannon.shotLength == 0 || !horizontal && cannon.bulletRow == cannon.row && cannon.shotLength == 0) return;
            }

            // The default offset is one cell step toward the firing side: positive x for RIGHT,
            // negative x for LEFT, positive y for UP and negative y for DOWN. It stays in effect
            // for the leading segment when no trail loop runs.
            if (horizontal)
            {
                DiffX = (cannon.direction == Coordinates.DIRECTION_RIGHT) ? gameArea.CellStepX : -gameArea.CellStepX;
                DiffY = 0f;
            }
            else
            {
                DiffX = 0f;
                DiffY = (cannon.direction == Coordinates.DIRECTION_UP) ? gameArea.CellStepY : -gameArea.CellStepY;
            }
            Col = cannon.col;
            Row = cannon.row;

            int diff = 0;
            bool stop = false;

            if (horizontal)
            {
                // While the shot is still on the cannon's cell, a visible box directly ahead
                // blocks firing completely. The method returns with nothing drawn and shotLength
                // unchanged. Only Boxes are checked here.
                if (cannon.col == cannon.bulletCol)
                {
                    int diff_col = cannon.direction == Coordinates.DIRECTION_RIGHT ? 1 : -1;
                    stop = gameArea.Boxes.Find(w => w.visible && w.col == (cannon.bulletCol + diff_col) && w.row == cannon.bulletRow) != null;

                    if (stop) return;
                }

                // Draws one trail segment per whole cell, at diff cells from the cannon. Example:
                // cannon col 3, bulletCol 5 facing right. Iterations col 3 and 4 draw at offsets 1
                // and 2 cells, and the last one bumps DiffX to 3 cells. So the leading segment
                // always sits at bulletCol minus col plus one cell.
                if (cannon.direction == Coordinates.DIRECTION_RIGHT)
                {
                    for (int col = cannon.col; col < cannon.bulletCol; col++)
                    {
                        diff++;
                        DiffX = diff * gameArea.CellStepX;
                        GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
                        DrawTexture(gameArea, vertices);
                        GLHelper.AnimateAlphaStop();
                        if (col == (cannon.bulletCol - 1)) DiffX += gameArea.CellStepX;
                    }
                }
                else if (cannon.direction == Coordinates.DIRECTION_LEFT)
                {
                    // Mirrors the RIGHT loop with negative offsets. Cannon col 5 and bulletCol 3
                    // draw at -1 and -2 cells and leave DiffX at -3 cells.
                    for (int col = cannon.col; col > cannon.bulletCol; col--)
                    {
                        diff--;
                        DiffX = diff * gameArea.CellStepX;
                        GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
                        DrawTexture(gameArea, vertices);
                        GLHelper.AnimateAlphaStop();
                        if (col == (cannon.bulletCol + 1)) DiffX -= gameArea.CellStepX;
                    }
                }

                // shotLength is advanced before the leading segment is built, so the drawn length
                // already includes this call's step.
                UpdatePosition(view, cannon);
            }
            else
            { 
                if (cannon.row == cannon.bulletRow)
                {
                    int row_diff = cannon.direction == Coordinates.DIRECTION_UP ? 1 : -1;
                    stop = gameArea.Boxes.Find(w => w.visible && w.col == cannon.bulletCol && w.row == (cannon.bulletRow + row_diff)) != null;

                    if (stop) return;
                }

                if (cannon.direction == Coordinates.DIRECTION_UP)
                {
                    for (int row = cannon.row; row < cannon.bulletRow; row++)
                    {
                        diff++;
                        DiffY = diff * gameArea.CellStepY;
                        GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
                        DrawTexture(gameArea, vertices);
                        GLHelper.AnimateAlphaStop();
                        if (row == (cannon.bulletRow - 1)) DiffY += gameArea.CellStepY;
                    }
                }
                else if (cannon.direction == Coordinates.DIRECTION_DOWN)
                {
                    for (int row = cannon.row; row > cannon.bulletRow; row--)
                    {
                        diff--;
                        DiffY = diff * gameArea.CellStepY;
                        GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
                        DrawTexture(gameArea, vertices);
                        GLHelper.AnimateAlphaStop();
                        if (row == (cannon.bulletRow + 1)) DiffY -= gameArea.CellStepY;
                    }
                }

                UpdatePosition(view, cannon);
            }

            // Copies the base quad and overwrites two entries from shotLength. RIGHT sets entries
            // 3 and 6 to shotLength, and LEFT sets 0 and 9 to vertices[3] plus shotLength. UP sets
            // 7 and 10 to shotLength, and DOWN sets 1 and 4 to vertices[7] plus shotLength. The
            // base vertices array stays unchanged for later calls.
            float[] draw_vertices = new float[vertices.Length];
            if (horizontal)
            {
                for(int i = 0; i < draw_vertices.Length; i++)
                {
                    if (cannon.direction == Coordinates.DIRECTION_LEFT)
                    {
                        draw_vertices[i] = i == 0 || i == 9 ? vertices[3] + cannon.shotLength : vertices[i];
                    }
                    else if (cannon.direction == Coordinates.DIRECTION_RIGHT)
                    {
                        draw_vertices[i] = i == 3 || i == 6 ? cannon.shotLength : vertices[i];
                    }
                }
            }
            else
            {
                for(int i = 0; i < draw_vertices.Length; i++)
                {
                    switch(cannon.direction)
                    {
                        case Coordinates.DIRECTION_UP:
                            draw_vertices[i] = i == 7 || i == 10 ? cannon.shotLength : vertices[i];
                            break;
                        case Coordinates.DIRECTION_DOWN:
                            draw_vertices[i] = i == 1 || i == 4 ? vertices[7] + cannon.shotLength : vertices[i];
                            break;
                    }
                }
            }

            GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
            DrawTexture(gameArea, draw_vertices); 
            GLHelper.AnimateAlphaStop();

            if (horizontal)
            {
                #region стрельба по горизонтали
                // Turns shotLength into whole-cell moves, only while running. For RIGHT, once
                // shotLength exceeds CellStepX it restarts at 0 and bulletCol steps forward.
                // Example with CellStepX 1.0 and a step of 0.25: 0.25, 0.5, 0.75, 1.0, then 1.25
                // moves the shot one column. A retreat below 0 restarts it at CellStepX one column
                // back.
                if (!view.IsPaused && view.startGame)
                {
                    if (cannon.direction == Coordinates.DIRECTION_RIGHT)
                    {
                        if (cannon.shotLength > gameArea.CellStepX)
                        {
                            cannon.shotLength = 0;
                            cannon.bulletCol++;
                        }
                        else if (cannon.shotLength < 0)
                        {
                            cannon.shotLength = gameArea.CellStepX;
                            cannon.bulletCol--;

                            // Passing behind the cannon's column means the retreating shot is
                            // home. It is put back on the cannon's cell with shotLength 0,
                            // reverseDirection cleared and shotFrame 0, ready for the next delayed
                            // shot.
                            if (cannon.bulletCol < cannon.col)
                            {
                                cannon.reverseDirection = false;
                                cannon.shotFrame = 0;
                                cannon.shotLength = 0;
                                cannon.bulletCol++;
                            }
                        }
                    }
                    else if (cannon.direction == Coordinates.DIRECTION_LEFT)
                    {
                        // LEFT mirrors RIGHT with negative shotLength. Below -CellStepX moves
                        // bulletCol left, above 0 moves it back right, and passing the cannon's
                        // column resets the shot.
                        if (cannon.shotLength < -gameArea.CellStepX)
                        {
                            cannon.shotLength = 0;
                            cannon.bulletCol--;
                        }
                        else if (cannon.shotLength > 0)
                        {
                            cannon.shotLength = -gameArea.CellStepX;
                            cannon.bulletCol++;

                            if (cannon.bulletCol > cannon.col)
                            {
                                cannon.reverseDirection = false;
                                cannon.shotFrame = 0;
                                cannon.shotLength = 0;
                                cannon.bulletCol--;
                            }
                        }
                    }
                }
                #endregion
                #region проверка препятствий по горизонтали
                // Probes the cell just ahead of the shot's position as updated above. Checks run
                // in a fixed order and stop at the first hit, so only that object sees a side
                // effect. A wall ahead, for instance, stops the shot before the enemy list is
                // searched.
                int current_col = cannon.direction == Coordinates.DIRECTION_RIGHT ? cannon.bulletCol + 1 : cannon.bulletCol - 1;

                stop = gameArea.Walls.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                if (!stop) stop = gameArea.BoxSlides.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                if (!stop) stop = gameArea.Boxes.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                if (!stop) stop = gameArea.ExitCol == current_col && gameArea.ExitRow == cannon.bulletRow;
                if (!stop)
                {
                    // Box targets, bombs and enemies are the only hits with side effects: the
                    // target is destroyed, the bomb gets showExplosion and the enemy is destroyed.
                    // This probe is not gated by IsPaused or startGame, so these effects also
                    // happen while paused.
                    GameObject box_target = gameArea.BoxTargets.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow);
                    if (box_target != null)
                    {
                        stop = true;
                        box_target.Destroy();
                    }
                }
                if (!stop)
                {
                    GameObject bomb = gameArea.Bombs.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow);
                    if (bomb != null)
                    {
                        stop = true;
                        bomb.showExplosion = true; //бомба взорвана (пуля попала в бомбу)
                    }
                }
                if (!stop)
                {
                    // Enemies are matched by PosCol and PosRow and skipped once Destroyed, rather
                    // than by visible.
                    Enemy enemy = gameArea.Enemies.Find(w => !w.Destroyed && w.PosCol == current_col && w.PosRow == cannon.bulletRow);
                    if (enemy != null)
                    {
                        stop = true;
                        enemy.Destroy();
                    }
                }
                if (!stop) stop = gameArea.Cheeses.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                if (!stop) stop = gameArea.Doors.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                if (!stop) stop = gameArea.Guns.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                if (!stop) stop = gameArea.Keys.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                if (!stop) stop = gameArea.Teleports.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                // This check and the next two cover cannons. The first finds a cannon body in the
                // next cell. The second finds another cannon, differing in both column and row,
                // whose shot column is the next cell and whose span from its row to its bulletRow
                // covers this shot's row. The third finds another cannon's shot, with a different
                // id, in exactly that cell.
                if (!stop) stop = gameArea.Cannons.Find(w => w.visible && w.col == current_col && w.row == cannon.bulletRow) != null;
                //проверка пули чужой пушки
                if (!stop) stop = gameArea.Cannons.Find(w => w.visible && w.col != cannon.col && w.row != cannon.row
                    && w.bulletCol == current_col 
                    && (cannon.bulletRow <= System.Math.Max(w.row, w.bulletRow) && cannon.bulletRow >= System.Math.Min(w.row, w.bulletRow))) != null;
                //проверка чужих пуль
                if (!stop) 
                    stop = gameArea.Cannons.Find(w => w.visible 
                        && w.bulletCol == current_col 
                        && w.bulletRow == cannon.bulletRow
                        && w.id != cannon.id) != null;
                #endregion
            }
            else
            { 
                #region стрельба по вертикали
                if (!view.IsPaused && view.startGame)
                {
                    if (cannon.direction == Coordinates.DIRECTION_UP)
                    {
                        // UP advances with >=, so a shotLength landing exactly on CellStepY
                        // already moves the shot. RIGHT uses a strict >.
                        if (cannon.shotLength >= gameArea.CellStepY)
                        {
                            cannon.shotLength = 0;
                            cannon.bulletRow++;
                        }
                        else if (cannon.shotLength < 0)
                        {
                            cannon.shotLength = gameArea.CellStepY;
                            cannon.bulletRow--;

                            if (cannon.bulletRow < cannon.row)
                            {
                                cannon.reverseDirection = false;
                                cannon.shotFrame = 0;
                                cannon.shotLength = 0;
                                cannon.bulletRow++;
                            }
                        }
                    }
                    // DOWN mirrors UP with negative shotLength and resets once bulletRow exceeds
                    // the cannon's row.
                    if (cannon.direction == Coordinates.DIRECTION_DOWN)
                    {
                        if (cannon.shotLength < -gameArea.CellStepY)
                        {
                            cannon.shotLength = 0;
                            cannon.bulletRow--;
                        }
                        else if (cannon.shotLength > 0)
                        {
                            cannon.shotLength = -gameArea.CellStepY;
                            cannon.bulletRow++;

                            if (cannon.bulletRow > cannon.row)
                            {
                                cannon.reverseDirection = false;
                                cannon.shotFrame = 0;
                                cannon.shotLength = 0;
                                cannon.bulletRow--;
                            }
                        }
                    }
                }
                #endregion
                #region проверка препятствий по вертикали
                // Vertical probe of the row ahead. It runs the same chain with the same side
                // effects, but checks Boxes before BoxSlides.
                int current_row = cannon.direction == Coordinates.DIRECTION_UP ? cannon.bulletRow + 1 : cannon.bulletRow - 1;

                stop = gameArea.Walls.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                if (!stop) stop = gameArea.Boxes.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                if (!stop) stop = gameArea.BoxSlides.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                if (!stop) stop = gameArea.ExitRow == current_row && gameArea.ExitCol == cannon.bulletCol;
                if (!stop)
                {
                    GameObject box_target = gameArea.BoxTargets.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol);
                    if (box_target != null)
                    {
                        stop = true;
                        box_target.Destroy();
                    }
                }
                if (!stop)
                {
                    GameObject bomb = gameArea.Bombs.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol);
                    if (bomb != null)
                    {
                        stop = true;
                        bomb.showExplosion = true; //бомба взорвана (пуля попала в бомбу)
                    }
                }
                if (!stop)
                {
                    Enemy enemy = gameArea.Enemies.Find(w => !w.Destroyed && w.PosRow == current_row && w.PosCol == cannon.bulletCol);
                    if (enemy != null)
                    {
                        stop = true;
                        enemy.Destroy();
                    }
                }
                if (!stop) stop = gameArea.Cheeses.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                if (!stop) stop = gameArea.Doors.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                if (!stop) stop = gameArea.Guns.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                if (!stop) stop = gameArea.Keys.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                if (!stop) stop = gameArea.Teleports.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                // The trailing cannon checks swap axes. Another cannon counts if its shot row is
                // the next row and its column range from col to bulletCol covers this shot's
                // column.
                if (!stop) stop = gameArea.Cannons.Find(w => w.visible && w.row == current_row && w.col == cannon.bulletCol) != null;
                //проверка пули чужой пушки
                if (!stop) stop = gameArea.Cannons.Find(w => w.visible && w.col != cannon.col && w.row != cannon.row
                    && w.bulletRow == current_row 
                    && (cannon.bulletCol >= System.Math.Min(w.col, w.bulletCol) && cannon.bulletCol <= System.Math.Max(w.col, w.bulletCol))) != null;
                //проверка чужих пуль
                if (!stop) 
                    stop = gameArea.Cannons.Find(w => w.visible 
                        && w.bulletCol == cannon.bulletCol 
                        && w.bulletRow == current_row
                        && w.id != cannon.id) != null;
                #endregion
            }

            // A hit only takes effect while running. shotLength restarts at 0 and reverseDirection
            // flips, so an advancing shot retreats from its current cell and a retreating one
            // advances again.
            if (!view.IsPaused && view.startGame)
            {
                if (stop)
                {
                    cannon.shotLength = 0;
                    cannon.reverseDirection = !cannon.reverseDirection;
                }
            }
        }

        /// <summary>
        /// Adds or subtracts Coordinates.cannon_shot_step by direction. RIGHT and UP grow
        /// shotLength while advancing, LEFT and DOWN shrink it, and reverseDirection swaps the
        /// sign. Nothing moves while paused, before startGame, or once the hero is destroyed or
        /// being destroyed.
        /// </summary>
        public void UpdatePosition(GameView view, GameObject cannon)
        {
            if (!view.IsPaused && view.startGame && !view.hero.Destroyed && !view.hero.DestroyInProgress)
            {
                if (cannon.direction == Coordinates.DIRECTION_UP)
                {
                    cannon.shotLength += !cannon.reverseDirection ? Coordinates.cannon_shot_step : -Coordinates.cannon_shot_step;
                }
                else if (cannon.direction == Coordinates.DIRECTION_DOWN)
                {
                    cannon.shotLength += !cannon.reverseDirection ? -Coordinates.cannon_shot_step : Coordinates.cannon_shot_step;
                }
                else if (cannon.direction == Coordinates.DIRECTION_RIGHT) //пушка, стреляющая вправо
                {
                    cannon.shotLength += !cannon.reverseDirection ? Coordinates.cannon_shot_step : -Coordinates.cannon_shot_step;
                }
                else if (cannon.direction == Coordinates.DIRECTION_LEFT) //пушка, стреляющая влево
                {
                    cannon.shotLength += !cannon.reverseDirection ? -Coordinates.cannon_shot_step : Coordinates.cannon_shot_step;
                }
            }
        }
    }
}
