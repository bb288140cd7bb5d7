/*
 * Issues the OpenGL ES 1.1 fixed-function draw calls for the game's textured objects, nearly all
 * through one three-step pattern. PrepareDrawTexture binds a texture and points the vertex and
 * texture-coordinate arrays at caller data, DrawElement positions and draws the indexed triangles
 * once per cell, and DisableClientState turns the arrays off again. Grid cells become offsets as
 * col * CellStepX + DiffX and row * CellStepY - DiffY, and GameArea.IsInVisibleArea decides what
 * is drawn. Texture numbers are 1-based indexes into the texture-name array. The alpha and colour
 * helpers set the current GL colour, which tints every later draw until reset.
 */
using System;
using System.Collections.Generic;
using Android.Opengl;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.ES11;
using Javax.Microedition.Khronos.Opengles;
using Android.Graphics;
using Android.Content;

using Android.Util;
using Android.Content.Res;
using Java.IO;
using Java.Nio.Channels;
using Java.Nio;

namespace DinkyMouse
{
    public class GLHelper
    {
        /// <summary>
        /// Private constructor: every member is static, so no instance is ever needed or allowed
        /// from outside.
        /// </summary>
        private GLHelper() {
        }

        /// <summary>
        /// Binds textures[textureNumber - 1], so textureNumber must lie in 1..textures.Length; 0
        /// would index -1. Vertices are read as three floats per point and texture coordinates as
        /// two, tightly packed (stride 0), and these pointers are what the following DrawElements
        /// calls draw from.
        /// </summary>
        private static void PrepareDrawTexture(int[] textures, int textureNumber, float[] vertices, float[] texture) {
            GL.BindTexture(All.Texture2D, textures[textureNumber - 1]);
            GL.EnableClientState(All.VertexArray);
            GL.EnableClientState(All.TextureCoordArray);
            
            GL.VertexPointer<float>(3, All.Float, 0, vertices);
            GL.TexCoordPointer<float>(2, All.Float, 0, texture);
        }

        /// <summary>
        /// Counterpart of PrepareDrawTexture; each draw method ends with it so the enabled arrays
        /// don't carry over into unrelated drawing.
        /// </summary>
        private static void DisableClientState() {
            GL.DisableClientState(All.VertexArray);
            GL.DisableClientState(All.TextureCoordArray);
        }

        /// <summary>
        /// Resets the modelview matrix to identity first, so any transform set before the call is
        /// discarded. Because the translation is issued after the scale, x and y are themselves
        /// multiplied by CellScaleX and CellScaleY: with a scale of 2, x = 10 places the mesh 20
        /// units across. Indices are bytes, so one mesh can address at most 256 vertices.
        /// </summary>
        private static void DrawElement(GameArea gameArea, float x, float y, byte[] indices) {
            GL.MatrixMode(All.Modelview);           
            GL.LoadIdentity();

            // Push and pop bracket the scale and translation, and identity is loaded again
            // afterwards, so callers always get back a clean modelview.
            GL.PushMatrix();

            GL.Scale(gameArea.CellScaleX, gameArea.CellScaleY, 1);
            GL.Translate(0, 0, 0);
            GL.Translate(x, y, 1);

            GL.DrawElements<byte>(All.Triangles, indices.Length, All.UnsignedByte, indices);
            GL.PopMatrix();
            GL.LoadIdentity();
        }

        /// <summary>
        /// Draws a single mesh at one grid cell; when the cell is outside the visible area nothing
        /// is bound, enabled or drawn.
        /// </summary>
        public static void DrawObjectAtPos(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea, int col, int row) {
            if(gameArea.IsInVisibleArea(col, row)) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                float x = (col * gameArea.CellStepX + gameArea.DiffX);
                float y = (row * gameArea.CellStepY - gameArea.DiffY);
                DrawElement(gameArea, x, y, indices);
                DisableClientState();
            }
        }

        /// <summary>
        /// Unlike the grid methods, this works on the current matrix without resetting it, so the
        /// caller's transform is kept; the x, y shift applies only to this draw and is reversed
        /// after it.
        /// </summary>
        public static void DrawTrianglesTexture(int[] textures, int textureNumber, float[] vertices, float[] texture,
                                               byte[] indices, float x, float y) {
            PrepareDrawTexture(textures, textureNumber, vertices, texture);

            GL.Translate(x, y, 1);
            GL.DrawElements<byte>(All.Triangles, indices.Length, All.UnsignedByte, indices);
            GL.Translate(-x, -y, 1);

            DisableClientState();
        }

        /// <summary>
        /// Draws the indices as line pairs at the given width, with no transform of its own; the
        /// line width stays set for later line drawing.
        /// </summary>
        public static void DrawLinesTexture(int[] textures, int textureNumber, float[] vertices, float[] texture,
                                               byte[] indices, float width) {
            PrepareDrawTexture(textures, textureNumber, vertices, texture);

            GL.LineWidth(width);
            GL.DrawElements<byte>(All.Lines, indices.Length, All.UnsignedByte, indices);
            

            DisableClientState();
        }

        /// <summary>
        /// Scans the whole Objects grid row by row and draws the mesh in every cell whose value
        /// equals objectType, binding the texture once for all matching cells.
        /// </summary>
        public static void DrawPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea, int objectType) {
            PrepareDrawTexture(textures, textureNumber, vertices, texture);

            int diffCol = -1;
            int diffRow = -1;         
            
            for (int i = 0; i < gameArea.RowCount; i++) {
                for (int j = 0; j < gameArea.ColCount; j++) {
                    // diffRow and diffCol are taken on the very first pass, when i and j are both
                    // 0, so they stay 0 and col and row end up equal to j and i.
                    if (diffRow == -1) {
                        diffRow = i;
                    }

                    if (diffCol == -1) {
                        diffCol = j;
                    }

                    if (gameArea.Objects[i, j] == objectType) {
                        int col = j - diffCol;
                        int row = i - diffRow;

                        float x = (col) * gameArea.CellStepX + gameArea.DiffX;
                        float y = (row) * gameArea.CellStepY - gameArea.DiffY;

                        if (gameArea.IsInVisibleArea(col, row)) {
                            DrawElement(gameArea, x, y, indices);
                        }
                    }
                }
            }
            DisableClientState();
        }

        public static void DrawBoxesPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea) {
            // The Count check skips all GL state changes when there are no boxes; hidden boxes and
            // those off screen are skipped one by one.
            if (gameArea.Boxes.Count > 0) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.Boxes) {                    
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        public static void DrawBoxTargetsPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea) {
            // Same pattern as DrawBoxesPolygonTexture, over BoxTargets.
            if (gameArea.BoxTargets.Count > 0) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.BoxTargets) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        public static void DrawBoxSlidesPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture,
                                                        byte[] indices, GameArea gameArea) {
            // Like the other list drawers, but each sliding box is shifted part of a cell toward
            // its slide direction to animate the move.
            if (gameArea.BoxSlides.Count > 0) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.BoxSlides) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        // calculate animation

                        float diff_x = 0;
                        float diff_y = 0;

                        // Offset is the fraction animFrame / animCount of one cell step: with
                        // animFrame 2, animCount 4 and CellStepX 40, a box sliding right is drawn
                        // 20 units right of its cell. Right and up give positive offsets, left and
                        // down negative ones; any other direction leaves the box on its cell.
                        if (item.slideDirection == GC.actionRight)
                            diff_x = (float)item.animFrame / (float)item.animCount * gameArea.CellStepX;
                        else if (item.slideDirection == GC.actionLeft)
                            diff_x = -(float)item.animFrame / (float)item.animCount * gameArea.CellStepX;
                        else if (item.slideDirection == GC.actionUp)
                            diff_y = (float)item.animFrame / (float)item.animCount * gameArea.CellStepY;
                        else if (item.slideDirection == GC.actionDown)
                            diff_y = -(float)item.animFrame / (float)item.animCount * gameArea.CellStepY;

                        //board area
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX + diff_x;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY + diff_y;

                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }


        /// <summary>
        /// Same pattern as DrawBoxesPolygonTexture, over Bombs.
        /// </summary>
        public static void DrawBombsPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea) {
            if (gameArea.Bombs.Count > 0) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.Bombs) {                    
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = (item.col * gameArea.CellStepX + gameArea.DiffX);
                        float y = (item.row * gameArea.CellStepY - gameArea.DiffY);
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        /// <summary>
        /// Same pattern as DrawBoxesPolygonTexture, over Guns.
        /// </summary>
        public static void DrawGunsPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea) {
            if (gameArea.Guns.Count > 0) {
                
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.Guns) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        /// <summary>
        /// Draws one explosion whose mesh is shrunk by dividing every vertex coordinate by
        /// FramesToHide, then shifted so the smaller shape stays placed within its cell. A fresh
        /// vertex array is built on every call, leaving the caller's vertices unchanged.
        /// </summary>
        public static void DrawExplosionPolygonTexture(int[] textures,int textureNumber, float[] vertices, float[] texture,
                                                        byte[] indices, Explosion explosion, GameArea gameArea, GameView view) {
            if (gameArea.IsInVisibleArea(explosion.Col, explosion.Row)) {
                float[] explosionVertices = new float[vertices.Length];
                // Guards the division: a FramesToHide of 0 draws the mesh at full size.
                int div = explosion.FramesToHide != 0 ? explosion.FramesToHide : 1;

                for (int i = 0; i < explosionVertices.Length; i++) {
                    explosionVertices[i] = vertices[i] / div;
                }

                //calculate explosion area
                float xDiff = (explosion.DiffX == 0) ? (gameArea.CellStepX - (explosionVertices[3] / vertices[3]) * gameArea.CellStepX) / 2 :
                                     (explosion.DiffX < 0) ? (gameArea.CellStepX - (explosionVertices[3] / vertices[3]) * gameArea.CellStepX) / 2.5f :
                                     -((explosionVertices[3] / vertices[3]) * gameArea.CellStepX - gameArea.CellStepX) / 3f;

                // explosionVertices[3] / vertices[3] is the shrink ratio 1 / div. With no extra
                // offset the leftover cell space is halved to centre the shape: CellStepY 30 and
                // div 3 give (30 - 10) / 2 = 10. A negative DiffY divides the leftover by 2.5 and
                // a positive one by 3, placing the shape off-centre on that axis; xDiff above
                // follows the same rule with DiffX.
                float yDiff = (explosion.DiffY == 0) ? (gameArea.CellStepY - (explosionVertices[3] / vertices[3]) * gameArea.CellStepY) / 2 : 
                                     (explosion.DiffY < 0) ? (gameArea.CellStepY - (explosionVertices[3] / vertices[3]) * gameArea.CellStepY) / 2.5f:
                                     -((explosionVertices[3] / vertices[3]) * gameArea.CellStepY - gameArea.CellStepY) / 3f;

                // The shrunk copy, not the original vertices, is handed to GL.
                PrepareDrawTexture(textures, textureNumber, explosionVertices, texture);

                // An explosion that destroys the hero follows the hero's animated position instead
                // of its own cell and DiffX/DiffY, so it tracks a hero caught mid-move.
                float x = (!explosion.DestroyHero) ? explosion.Col * gameArea.CellStepX + gameArea.DiffX + explosion.DiffX + xDiff :
                                                 view.hero.AnimPosX + xDiff;
                float y = (!explosion.DestroyHero) ? explosion.Row * gameArea.CellStepY - gameArea.DiffY + explosion.DiffY + yDiff :
                                                 view.hero.AnimPosY + yDiff;

                DrawElement(gameArea, x, y, indices);
                DisableClientState();
            }
        }

        /// <summary>
        /// Same pattern as DrawBoxesPolygonTexture, over Cheeses.
        /// </summary>
        public static void DrawCheesesPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea) {
            if (gameArea.Cheeses.Count > 0) {
                
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.Cheeses) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        /// <summary>
        /// Same pattern as DrawBoxesPolygonTexture, over Teleports.
        /// </summary>
        public static void DrawTeleportPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea) {
            if (gameArea.Teleports.Count > 0) {
                
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.Teleports) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        /// <summary>
        /// Same pattern as DrawBoxesPolygonTexture, over Doors.
        /// </summary>
        public static void DrawDoorsPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea) {
            if (gameArea.Doors.Count > 0) {                
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.Doors) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        /// <summary>
        /// Same pattern as DrawBoxesPolygonTexture, over Keys.
        /// </summary>
        public static void DrawKeysPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea) {
            if (gameArea.Keys.Count > 0) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.Keys) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        /// <summary>
        /// Draws only the cannons facing actionDirection, so callers draw each facing with its own
        /// texture coordinates. The Count check uses the full list, so the texture is still bound
        /// and released even when no cannon faces that way.
        /// </summary>
        public static void DrawCannonsPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea, int actionDirection) {
            if (gameArea.Cannons.Count > 0) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.Cannons.FindAll(c => c.direction == actionDirection)) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }

        /// <summary>
        /// Draws one bullet at its cell plus its own DiffX/DiffY in-flight offset; unlike the list
        /// drawers, it is drawn without a visibility test.
        /// </summary>
        public static void DrawCannonBulletPolygonTexture(int[] textures,int textureNumber, float[] vertices, float[] texture, 
                                                            byte[] indices, CannonBullet cannonBullet, GameArea gameArea) { 
            PrepareDrawTexture(textures, textureNumber, vertices, texture);

            float x = cannonBullet.Col * gameArea.CellStepX + gameArea.DiffX + cannonBullet.DiffX;
            float y = cannonBullet.Row * gameArea.CellStepY - gameArea.DiffY + cannonBullet.DiffY;
            DrawElement(gameArea, x, y, indices);

            DisableClientState();
        }

        /// <summary>
        /// Same as DrawCannonsPolygonTexture, over CannonsWithShots.
        /// </summary>
        public static void DrawCannonsWithShotsPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture, 
                                                        byte[] indices, GameArea gameArea, int actionDirection) {
            if (gameArea.CannonsWithShots.Count > 0) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                foreach (GameObject item in gameArea.CannonsWithShots.FindAll(c => c.direction == actionDirection)) {
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }
                }
                DisableClientState();
            }
        }
        
        /// <summary>
        /// Handles the cannons whose direction is actionAllDirection. Each of them updates its
        /// rotation through CalculateRotate, even when hidden or off screen, and is then drawn with
        /// one of four texture-coordinate sets picked by its current facing: texture1 left,
        /// texture2 right, texture3 down, texture4 up.
        /// </summary>
        public static void DrawRotateCannonsWithShotsPolygonTexture(int[] textures, int textureNumber, float[] vertices, float[] texture1, float[] texture2,
                                                float[] texture3, float[] texture4, byte[] indices, GameArea gameArea, int actionDirection) {
            var cws = gameArea.CannonsWithShots.FindAll(c => c.direction == GC.actionAllDirection);                
            if (cws != null && cws.Count > 0) {
                foreach (GameObject item in cws) {
                    item.CalculateRotate();

                    switch (item.curr_direction) { 
                        case GC.actionLeft:
                            PrepareDrawTexture(textures, textureNumber, vertices, texture1);
                            break;
                        case GC.actionRight:
                            PrepareDrawTexture(textures, textureNumber, vertices, texture2);
                            break;
                        case GC.actionDown:
                            PrepareDrawTexture(textures, textureNumber, vertices, texture3);
                            break;
                        case GC.actionUp:
                            PrepareDrawTexture(textures, textureNumber, vertices, texture4);
                            break;
                    }
                    if (item.visible && gameArea.IsInVisibleArea(item.col, item.row)) {
                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        DrawElement(gameArea, x, y, indices);
                    }

                    // Arrays are disabled per cannon because each one may prepare a different
                    // coordinate set.
                    DisableClientState();
                }            
            }        
        }

        /// <summary>
        /// x and y are positions in the same units as col * CellStepX, not grid indices, and
        /// visibility is tested with the float overload; only the scroll offsets DiffX and DiffY
        /// are added here.
        /// </summary>
        public static void DrawEnemyTexture(int[] textures, int textureNumber, float[] vertices, float[] texture,
                                                        byte[] indices, GameArea gameArea, float x, float y) {
            if (gameArea.IsInVisibleArea(x, y)) {
                PrepareDrawTexture(textures, textureNumber, vertices, texture);

                DrawElement(gameArea, x + gameArea.DiffX, y - gameArea.DiffY, indices);
                DisableClientState();
            }
        }

        /// <summary>
        /// For each visible magnet TrackHero runs first, even when the magnet is off screen; an
        /// on-screen magnet is then drawn with the frame picked from texture by direction and
        /// animFrame.
        /// </summary>
        public static void DrawMagnetTexture(int[] textures, int textureNumber, float[] vertices,List<float[]> texture,
                                                        byte[] indices, GameArea gameArea, GameView view, Hero hero) {

            if (gameArea.Magnets.Count > 0) {
                foreach (GameObject item in gameArea.Magnets.FindAll(m => m.visible)) {
                    item.TrackHero(gameArea, hero);

                    if(gameArea.IsInVisibleArea(item.col, item.row)) {
                        float[] texture_data;

                        // While the game is paused the frame is pinned to the first one, so the
                        // magnet looks still.
                        if (view.IsGamePaused())
                            item.animFrame = 0;

                        // texture holds three frames per direction: right at 0-2, left at 3-5, up
                        // at 6-8, any other direction at 9-11. The index is base plus animFrame,
                        // so a left magnet on frame 1 uses texture[4]; animFrame must stay within
                        // 0..2 to remain in its group.
                        switch (item.direction) {
                            case GC.actionRight: texture_data = texture[0 + item.animFrame]; break;
                            case GC.actionLeft: texture_data = texture[3 + item.animFrame]; break;
                            case GC.actionUp: texture_data = texture[6 + item.animFrame]; break;
                            default:  texture_data = texture[9 + item.animFrame]; break;
                        }
                        PrepareDrawTexture(textures, textureNumber, vertices, texture_data);

                        float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                        float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                        // Animate runs after the frame was chosen, so its change shows on the next
                        // call.
                        item.Animate();
                        DrawElement(gameArea, x, y, indices);
                        DisableClientState();
                        
                    }
                }
                
            }
            
        }

        /// <summary>
        /// Draws the field of each visible magnet as a line of cells running away from it, with one
        /// texture set per direction: right 0, left 2, up 3 and any other direction 1.
        /// </summary>
        public static void DrawMagnetAreaTexture(int[] textures, int textureNumber, float[] vertices, List<float[]> texture,
                                                        byte[] indices, GameArea gameArea) {

            if (gameArea.Magnets.Count > 0) {                    
                foreach (GameObject item in gameArea.Magnets.FindAll(m => m.visible)) {
                    float[] texture_data;
                    int col_dir = 0;                        
                    int row_dir = 0;                        

                    switch (item.direction) {
                        case GC.actionRight: 
                            texture_data = texture[0];
                            col_dir = 1;
                            break;
                        case GC.actionLeft:
                            texture_data = texture[2];
                            col_dir = -1;
                            break;
                        case GC.actionUp:
                            texture_data = texture[3]; 
                            row_dir = 1;
                            break;
                        default:  
                            texture_data = texture[1]; 
                            row_dir = -1;
                            break;
                    }
                    PrepareDrawTexture(textures, textureNumber, vertices, texture_data);
                    
                    int col = item.col;
                    int row = item.row;
                    bool stop = false;

                    // Steps one cell at a time from the magnet, drawing each empty visible cell,
                    // and stops at the first non-empty field or once row or col leaves 1..RowCount
                    // or 1..ColCount; the stopping cell is not drawn. Example: a right-facing
                    // magnet at col 3 with cols 4 and 5 empty and a wall at 6 draws cols 4 and 5.
                    // Leaving the bounds always ends the loop.
                    do {
                        col +=col_dir;
                        row +=row_dir;
                        //calculate one area
                        stop = (!gameArea.IsEmptyField(col, row, true, true) || row < 1 || row > gameArea.RowCount || col < 1 || col > gameArea.ColCount);
                        if (!stop && gameArea.IsInVisibleArea(col, row)) {
                            float x = col * gameArea.CellStepX + gameArea.DiffX;
                            float y = row * gameArea.CellStepY - gameArea.DiffY;
                            DrawElement(gameArea, x, y, indices);
                        }
                    } while (stop == false);
                    DisableClientState();
                }
            }
        }

        /// <summary>
        /// Draws every wall with its own texture-coordinate set chosen by texture_type, so the
        /// texture is prepared per wall rather than once. texture must hold at least 17 entries;
        /// Corridor supplies exactly that many.
        /// </summary>
        public static void DrawWallPolygonTexture(int[] textures, int textureNumber, float[] vertices, List<float[]> texture,
                                                        byte[] indices, GameArea gameArea) {
            foreach (GameObject item in gameArea.Walls) {
                if (gameArea.IsInVisibleArea(item.col, item.row)) { 
                    float x = item.col * gameArea.CellStepX + gameArea.DiffX;
                    float y = item.row * gameArea.CellStepY - gameArea.DiffY;
                
                    // Letters A to N map to positions 0 to 13 and P to R to 14 to 16; any other
                    // value, null included, falls back to position 0.
                    switch (item.texture_type) {
	                    case "A": PrepareDrawTexture(textures, textureNumber, vertices, texture[0]);break;
	                    case "B": PrepareDrawTexture(textures, textureNumber, vertices, texture[1]);break;
	                    case "C": PrepareDrawTexture(textures, textureNumber, vertices, texture[2]);break;
	                    case "D": PrepareDrawTexture(textures, textureNumber, vertices, texture[3]);break;
	                    case "E": PrepareDrawTexture(textures, textureNumber, vertices, texture[4]);break;
	                    case "F": PrepareDrawTexture(textures, textureNumber, vertices, texture[5]);break;
	                    case "G": PrepareDrawTexture(textures, textureNumber, vertices, texture[6]);break;
	                    case "H": PrepareDrawTexture(textures, textureNumber, vertices, texture[7]);break;
	                    case "I": PrepareDrawTexture(textures, textureNumber, vertices, texture[8]);break;
	                    case "J": PrepareDrawTexture(textures, textureNumber, vertices, texture[9]);break;
	                    case "K": PrepareDrawTexture(textures, textureNumber, vertices, texture[10]);break;
	                    case "L": PrepareDrawTexture(textures, textureNumber, vertices, texture[11]);break;
	                    case "M": PrepareDrawTexture(textures, textureNumber, vertices, texture[12]);break;
	                    case "N": PrepareDrawTexture(textures, textureNumber, vertices, texture[13]);break;
	                    case "P": PrepareDrawTexture(textures, textureNumber, vertices, texture[14]);break;
	                    case "Q": PrepareDrawTexture(textures, textureNumber, vertices, texture[15]);break;
	                    case "R": PrepareDrawTexture(textures, textureNumber, vertices, texture[16]);break;
	                    default: PrepareDrawTexture(textures, textureNumber, vertices, texture[0]);break;
                    }

                    DrawElement(gameArea, x, y, indices);
                    
                    DisableClientState();
                }      
            }
        }
        
        /// <summary>
        /// Fade-out: applies white at the current alpha, then lowers alpha by diff for the next
        /// call while it is still above min. With alpha 1, diff 0.25 and min 0.5, successive calls
        /// draw at 1, 0.75 and 0.5 and then stay at 0.5. The colour tints every later draw until
        /// AnimateAlphaStop.
        /// </summary>
        public static void AnimateAlphaStart(ref float alpha, float diff, float min) {
            GL.Color4(1.0f, 1.0f, 1.0f, alpha);

            if (alpha > min)
                alpha -= diff;
        }

        /// <summary>
        /// Pulse: applies alpha, then moves it by diff and flips diff's sign once alpha drops below
        /// min or reaches 1, so alpha swings between about min and 1; it can pass either end by up
        /// to one step before turning.
        /// </summary>
        public static void AnimateAlphaStart(ref float alpha, ref float diff, float min) {
            GL.Color4(1.0f, 1.0f, 1.0f, alpha);

            alpha += diff;
            if (alpha < min || alpha >= 1)
                diff = -diff;
        }

        /// <summary>
        /// Restores opaque white so later draws are no longer tinted or faded.
        /// </summary>
        public static void AnimateAlphaStop() {
            GL.Color4(1.0f, 1.0f, 1.0f, 1);
        }

        /// <summary>
        /// Darkens toward the given minimums: applies r, g, b at full alpha, then lowers each
        /// channel by the same diff for the next call while it stays above its own minimum, so
        /// channels stop independently.
        /// </summary>
        public static void AnimateColorStart(ref float r, ref float g, ref float b, float min_r, float min_g, float min_b, float diff) {
            GL.Color4(r, g, b, 1.0f);

            if (r > min_r)
                r -= diff;
            if (g > min_g)
                g -= diff;
            if (b > min_b)
                b -= diff;
        }

    }
}
