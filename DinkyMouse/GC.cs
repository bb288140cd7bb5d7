/*
 * Holds the game's shared constants: screen ids, action codes, codes for what a level cell holds,
 * size ids, level result strings, animation counters, world background colors and account request
 * codes. Other files compare against these values. Hero's movement depends on the action codes,
 * GameLevelFinish on the result strings, and AccountUpdateActivity on the request codes. The
 * animation counters and background arrays are public static and not readonly, so any code can
 * change them.
 */
using System;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.ES11;
using Javax.Microedition.Khronos.Opengles;
using Android.Graphics;
using Android.Opengl;
using Android.Content;

using Android.Views;
using Android.Widget;
using Java.Lang;

namespace DinkyMouse
{
    public static class GC {

        public const int ZERO = 0;
        public const int SHORT_DISTANCE = 1;
        public const int GAME_AREA_COL_ROW_MIN = 1;

        public const int viewMainMenu = 0;
        public const int viewPackages = 1;
        public const int viewLevels = 2;
        public const int viewIntro = 3;
        public const int viewGame = 4;
        public const int viewScore = 5;

        /// <summary>
        /// Actions 1 to 4 must stay contiguous in the order left, down, up, right: Hero treats that
        /// range as movement and uses ActionDirection - 1 as the texture row.
        /// </summary>
        public const int actionNone = 0;
	    public const int actionLeft = 1;
	    public const int actionDown = 2;
	    public const int actionUp = 3;
	    public const int actionRight = 4;
	    public const int actionShot = 5;
        public const int actionTeleport = 6;
        public const int actionAllDirection = 7;
        public const int actionTempTrace = 8;
        public const int actionChangeDirection = 9;
        public const int actionChangeInProgress = 10;
        public const int ACTION_BUTTON_JOYSTICK = 11;

        /// <summary>
        /// Codes 14 to 17 equal the EnemyType values, so enemy cells and EnemyType can be converted
        /// by casting.
        /// </summary>
        public const int objectNone = 0;
        public const int objectWall = 1;
        public const int objectHero = 2;
        public const int objectBox = 3;
        public const int objectBomb = 4;
        public const int objectGun = 5;
        public const int objectBoxTarget = 6;
        public const int objectCheese = 7;
        public const int objectTeleport = 8;
        public const int objectDoor = 9;
        public const int objectCannon = 10;
        public const int objectKey = 11;
        public const int objectExit = 12;
        public const int objectCannonWithShots = 13;
        public const int objectEnemyCircle = 14;
        public const int objectEnemyVertical = 15;
        public const int objectEnemyHorizontal = 16;
        public const int objectEnemyWithShots = 17;
        public const int objectMagnet = 18;
        public const int objectBoxSlide = 19;

        public const int sizeSmall = 0;
        public const int sizeBig = 1;
        /// <summary>
        /// GameLevelFinish treats only success as a win; time_over chooses the time-over text and
        /// every other value shows the lost text.
        /// </summary>
        public const string cancel = "cancel";
        public const string success = "success";
        public const string destroyed = "destroyed";
        public const string time_over = "time_over";

        //delay between frame animation
        public static int animDelay = 5;
        public static int animCount = 3;
        public static int animGlobalCount = 6;

        /// <summary>
        /// Each background has four components in the 0 to 1 range, with the last one set to 1.0.
        /// </summary>
        public static float[] BGDefaultWorld = new float[] { 0.93f, 0.80f, 0.60f, 1.0f };
        public static float[] BGSecondWorld = new float[] { 0.96f, 0.92f, 0.77f, 1.0f };
        public static float[] BGThirdWorld = new float[] { 0.90f, 0.80f, 0.73f, 1.0f };

        /// <summary>
        /// These are passed as the request argument of RegisterActivity.SendAccount; the update
        /// screen uses requestAccountUpdate.
        /// </summary>
        public const int requestAccountCreate = 0;
        public const int requestAccountUpdate = 1;
        public const int requestScoresRefresh = 2;
    }
            
}
