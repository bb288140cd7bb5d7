/*
 * Runs one level of a tile-based maze game as an OpenGL ES 1.1 view. Initialize reads the current
 * level's data into a GameArea and builds one object per sprite kind. OnLoad sets GL state, cuts
 * every kind's textures from sprite sheets and starts the frame loop at MAX_FPS. Each frame,
 * OnRenderFrame updates positions, clears, renders and presents, then sleeps to hold the frame
 * period and checks whether the level has ended. Bullets, cannon shots and explosions live in
 * lists that RenderObjects grows and prunes every frame, while a GameTimer, rebuilt on each
 * resume, feeds level time into totalMillisecTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTK.Graphics.ES11;
using Android.Graphics;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Platform.Android;
using System.Threading;
using Android.Content;
using Android.Media;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using DinkyMouse;
using Android.OS;

namespace DinkyMouse
{
    public class GameView : AndroidGameView
    {
        /// <summary>
        /// Passed to both Bullet templates and to each new hero bullet built in RenderObjects.
        /// </summary>
        public static int BULLET_SPEED_FRAMES = 9;
        /// <summary>
        /// Frame count handed to both explosion templates when they are built in Initialize.
        /// </summary>
        public static int EXPLOSION_FRAMES_TO_HIDE = 5;

        /// <summary>
        /// Slot count for TexturesLoader; the highest texture id below is 25, which matches this
        /// count.
        /// </summary>
        private const int TEXTURES_COUNT = 25;

        /// <summary>
        /// At 40 frames per second, FRAME_PERIOD below works out to 1000 / 40 = 25 ms of budget per
        /// frame.
        /// </summary>
        public static int MAX_FPS = 40;
        /// <summary>
        /// Caps how many extra update passes IncreaseFrameRate may run after one slow frame.
        /// </summary>
        static int MAX_FRAME_SKIPS = 2;
        static int FRAME_PERIOD = 1000 / MAX_FPS;

        /// <summary>
        /// Each id names one texture slot passed to TexturesLoader.LoadTexture and is used nowhere
        /// else, so two kinds sharing an id would share one slot.
        /// </summary>
        const int TEXTURE_BG = 1;
        const int TEXTURE_CORRIDOR = 2;

        const int TEXTURE_HEROES = 3;
        const int TEXTURE_BOX = 4;
        const int TEXTURE_BOMB = 5;
        const int TEXTURE_GUN = 6;
        const int TEXTURE_BULLETS = 7;
        const int TEXTURE_EXPLOSION_SMALL = 8;
        const int TEXTURE_EXPLOSION_BIG = 9;
        const int TEXTURE_BOX_TARGET = 10;
        const int TEXTURE_CHEESE = 11;
        const int TEXTURE_TELEPORT = 12;
        const int TEXTURE_DOOR = 13;
        const int TEXTURE_KEY = 14;
        const int TEXTURE_CANNON = 15;
        const int TEXTURE_CANNON_SHOT_HOR = 16;
        const int TEXTURE_CANNON_SHOT_VER = 17;
        const int TEXTURE_CANNON_SHOTS = 18;
        const int TEXTURE_CANNON_WITH_SHOTS = 19;
        const int TEXTURE_ENEMY_CAT = 20;
        const int TEXTURE_ENEMY_BIRD = 21;
        const int TEXTURE_MAGNET = 22;
        const int TEXTURE_BOX_SLIDE = 23;
        const int TEXTURE_EXIT = 24;
        const int TEXTURE_MAGNET_AREA = 25;

        Display display;
        public GameResolution gameResolution;
        /// <summary>
        /// Set in OnLoad from the device model; it picks Flush over SwapBuffers and turns on frame
        /// catch-up in OnRenderFrame.
        /// </summary>
        bool runningOnEmulator;
        
        TexturesLoader texturesLoader;

        Corridor corridor;
        

        /// <summary>
        /// One object per sprite kind: each holds the textures for its kind and draws the matching
        /// cells of gameArea, or, for bullets, explosions and enemies, is passed to or shares
        /// textures with the instances made later.
        /// </summary>
        Box box;
        BoxTarget boxTarget;
        BoxSlide boxSlide;
        Bomb bomb;
        Gun gun;
        Cheese cheese;
        GameArea gameArea;
        Bullet bullet;
        public Explosion explosionSmall;
        public Explosion explosionBig;
        Teleport teleport;
        Door door;
        Key key;
        Cannon cannon;
        CannonBullet cannonBulletVer;
        CannonBullet cannonBulletHor;
        Bullet cannonShot;
        Cannon cannonWithShots;
        public Enemy enemyCat;
        public Enemy enemyBird;

        Magnet magnet;
        MagnetArea magnetArea;

        /// <summary>
        /// Static, so both are shared by every GameView instance and survive past this one; the JNI
        /// constructor relies on them already being set.
        /// </summary>
        static Context _context;
        public static GameActivity _activity;

        //dynamic game objects
        public List<Bullet> cannonShots { get; set; }
        /// <summary>
        /// Hero bullets in flight; InitializeLevel replaces this list and cannonShots with fresh
        /// empty lists on each level start.
        /// </summary>
        public List<Bullet> bullets;
        public Exit exit;
        public Hero hero;
        /// <summary>
        /// Assigned from outside this class; InitializeTopPanel checks only TxtCheeseCounter for
        /// null, so all four are expected to be set together.
        /// </summary>
        public TextView TxtCheeseCounter;
        public TextView TxtShotCounter;
        public TextView TxtKeyCounter;
        public TextView TxtClock;

        /// <summary>
        /// Milliseconds folded in from GameTimer runs that ended by pause or resume; the finish
        /// dialog and the clock text receive it converted to seconds.
        /// </summary>
        long totalMillisecTime;
        /* Stop watch */
        private long beginTime;
        private long timeDiff;
        /// <summary>
        /// Negative when the last frame overran FRAME_PERIOD; IncreaseFrameRate treats that as a
        /// debt to pay with extra update passes.
        /// </summary>
        private int sleepTime;
        private int framesSkipped;
        
        /// <summary>
        /// While true, CheckGameOver ignores the timer's timeOver flag, so pausing can never end
        /// the level by time.
        /// </summary>
        private bool stopTime = false;
        public bool timeOver = false;
        /// <summary>
        /// Reset to 0 per level and decremented by FinishLevel.
        /// </summary>
        private int finishLevelFrames;
        public bool startGame = false;

        /// <summary>
        /// Set true each frame the hero is alive and still playing; set false once FinishLevel ends
        /// the level.
        /// </summary>
        public bool InProgress;

        public bool IsPaused = false;
        public bool IsInitializeLevel;
        public bool IsShowFinishLevel;
        /// <summary>
        /// 3,600,000 ms is a 60-minute level limit; REFRESH_TIME below is the 1,000 ms tick passed
        /// to each GameTimer.
        /// </summary>
        static long MAX_TIME = 3600000;
        static long REFRESH_TIME = 1000;
        /// <summary>
        /// Frames left before OnInitializeLevel hides the loaders; set to 3 by InitializeLevel.
        /// </summary>
        int startLevelFrames;
        public SoundPool soundPool;
        /// <summary>
        /// Ids returned by SoundPool.Load; SOUND_NONE stays 0 and PlaySound skips it, so callers
        /// can pass it to mean no sound.
        /// </summary>
        public int SOUND_NONE;
        public int SOUND_HERO_SHOT;
        public int SOUND_HERO_WALK;
        public int SOUND_BOMB_EXPLOSION;
        public int SOUND_DOOR_OPEN;
        public int SOUND_CANNON_SHOT_CONST;
        public int SOUND_KEY_COLLECT;
        public int SOUND_MAGNET_TRACK;
        public int SOUND_BOX_SLIDE;
        public int SOUND_BOX_MOVE;
        public int SOUND_TARGET_BIG_DESTROY;
        public int SOUND_TARGET_SMALL_DESTROY;
        public int SOUND_CHEESE_COLLECT;
        public int SOUND_TELEPORT;
        public int SOUND_BIRD;
        public int SOUND_ENEMY_WALK;
        public int SOUND_ENEMY_SHOT;
        public int SOUND_GUN_COLLECT;
        public int SOUND_EXIT;

        /// <summary>
        /// Maximum number of streams the SoundPool plays at once.
        /// </summary>
        static int MAX_SOUND_PLAY = 5;
        /// <summary>
        /// Cycles 1..CONST_SOUND_FRAMES after its first frame at 0; the cannon hum plays only when
        /// it equals 1, once per ten frames, about every 250 ms at 40 fps.
        /// </summary>
        int SoundFrame = 0;
        static int CONST_SOUND_FRAMES = 10;

        public static MouseApp app;
        GameTimer gameTimer;
        List<Explosion> explosions;

        /// <summary>
        /// Clear color used by ClearScene, chosen per level package by InitializeBackgroundColors.
        /// </summary>
        public float BG_RED;
        public float BG_GREEN;
        public float BG_BLUE;
        public float BG_ALPHA;

        bool ShowAds;

        public int HERO_DESTROYED_FRAMES = 4;

        /// <summary>
        /// The context must be a GameActivity, since the cast here throws on any other type; it is
        /// stored statically before Initialize reads it.
        /// </summary>
        public GameView(Context context, bool showAds)
            : base(context)
        {
            _context = context;
            _activity = (GameActivity)context;
            ShowAds = showAds;
            Initialize();
        }

        /// <summary>
        /// Uses the static _context and _activity already set by the other constructor, because
        /// Initialize reads both and this path does not assign them.
        /// </summary>
        public GameView(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            Initialize();
        }

        private void InitializeArea(GameLevel gameLevel)
        {
            // Replaces gameArea wholesale; ResetLevel follows this with LoadEnemyTextures because
            // the enemies come from the new area and have no textures yet.
            gameArea = new GameArea(gameLevel, this, 16, 31, gameResolution);
        }

        /// <summary>
        /// Order matters: gameArea must exist before the objects that take it (bullet templates,
        /// hero, exit), and hero must exist before InitializeLevel fills the top panel from its
        /// counters.
        /// </summary>
        private void Initialize()
        {
            
            app = (MouseApp)_context.ApplicationContext;
            // The window manager is fetched only to reach the default display, which
            // GameResolution uses to size the game.
            IWindowManager windowManager = base.Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            
            display = windowManager.DefaultDisplay;
            gameResolution = new GameResolution(_activity, display, ShowAds);

            // The level loaded is the one selected in the application object by package and
            // number.
            string[] levelData = AssetReader.GetLevel(_context, app.CurrentLevel.Package, app.CurrentLevel.Number);

            GameLevel gameLevel = new GameLevel(levelData);
                        
            // Enemy templates that only hold textures; LoadEnemyTextures hands their texture
            // arrays to the real enemies read from the level.
            enemyCat = new Enemy(TEXTURE_ENEMY_CAT, 3, 4, 0.0f);
            enemyBird = new Enemy(TEXTURE_ENEMY_BIRD, 3, 4, 0.0f);

            // Must run before the constructors below that receive gameArea or read its exit
            // position.
            InitializeArea(gameLevel);
            corridor = new Corridor(TEXTURE_CORRIDOR, 0f);
            box = new Box(TEXTURE_BOX, 0f);
            boxTarget = new BoxTarget(TEXTURE_BOX_TARGET, 0f);
            boxSlide = new BoxSlide(TEXTURE_BOX_SLIDE, 0f);
            bomb = new Bomb(TEXTURE_BOMB, gameResolution.Pixel);
            gun = new Gun(TEXTURE_GUN, gameResolution.Pixel);
            cheese = new Cheese(TEXTURE_CHEESE, gameResolution.Pixel);
            explosionSmall = new Explosion(TEXTURE_EXPLOSION_SMALL, 0, gameResolution.Pixel, EXPLOSION_FRAMES_TO_HIDE);
            explosionBig = new Explosion(TEXTURE_EXPLOSION_BIG, 1, gameResolution.Pixel, EXPLOSION_FRAMES_TO_HIDE);
            teleport = new Teleport(TEXTURE_TELEPORT, gameResolution.Pixel);
            door = new Door(TEXTURE_DOOR, 0f);
            key = new Key(TEXTURE_KEY, gameResolution.Pixel);
            cannon = new Cannon(TEXTURE_CANNON, 3, 1, false, 0f);
            cannonBulletHor = new CannonBullet(TEXTURE_CANNON_SHOT_HOR, 1 , gameResolution.Pixel);
            cannonBulletVer = new CannonBullet(TEXTURE_CANNON_SHOT_VER, 3, gameResolution.Pixel);
            cannonWithShots = new Cannon(TEXTURE_CANNON_WITH_SHOTS, 5, 1, true, 0f);
            // Template for shots fired by cannons that shoot; new shots are built from it in
            // RenderObjects and drawn through it.
            cannonShot = new Bullet(TEXTURE_CANNON_SHOTS, gameArea, BULLET_SPEED_FRAMES, 3, 5, 0f);
            cannonShots = new List<Bullet>();
            bullet = new Bullet(TEXTURE_BULLETS, gameArea, BULLET_SPEED_FRAMES, 2, 1, gameResolution.Pixel);
            bullets = new List<Bullet>();
            magnet = new Magnet(TEXTURE_MAGNET, 6, 1, GC.animCount, gameResolution.Pixel);
            magnetArea = new MagnetArea(TEXTURE_MAGNET_AREA, gameResolution.Pixel);

            // The hero takes the teleport texture id as well as its own; the last argument is
            // null.
            hero = new Hero(TEXTURE_HEROES, gameArea, TEXTURE_TELEPORT, null);
            exit = new Exit(TEXTURE_EXIT, gameArea.ExitCol, gameArea.ExitRow, 0f);

            // Resets per-level state and fills the top panel, then sounds load; GL textures are
            // not touched here because no GL context exists until OnLoad.
            InitializeLevel();
            InitializeSounds();

            // Marks the view as running before the first frame is rendered.
            InProgress = true;
        }

        /// <summary>
        /// Resets counters, flags and dynamic lists for a fresh level without touching gameArea,
        /// textures or sounds.
        /// </summary>
        private void InitializeLevel()
        {
            IsInitializeLevel = true;
            sleepTime = 0;
            totalMillisecTime = 0;
            finishLevelFrames = 0;
            // The loader stays up while this counts down once per frame in OnInitializeLevel.
            startLevelFrames = 3;
            stopTime = false;
            timeOver = false;
            startGame = false;
            IsPaused = false;
            IsShowFinishLevel = false;
            // Fresh lists drop any shots, bullets and explosions left over from the previous
            // attempt.
            cannonShots = new List<Bullet>();
            bullets = new List<Bullet>();
            explosions = new List<Explosion>();
            InitializeBackgroundColors();
            InitializeTopPanel(gameArea);
        }

        /// <summary>
        /// Package 2 and 3 levels get their own palettes; any other package, or no current level,
        /// keeps the default.
        /// </summary>
        private void InitializeBackgroundColors()
        {
            float[] bgc = GC.BGDefaultWorld;
            // Guards the package lookup when no level is selected.
            if (app.CurrentLevel!=null)
            {
                switch (app.CurrentLevel.Package)
                {
                    case 2:
                        bgc = GC.BGSecondWorld;
                        break;
                    case 3:
                        bgc = GC.BGThirdWorld;
                        break;
                }
            }

            // The chosen array is read as red, green, blue, alpha in that order, so each palette
            // needs at least four entries.
            BG_RED = bgc[0];
            BG_GREEN = bgc[1];
            BG_BLUE = bgc[2];
            BG_ALPHA = bgc[3];      
        }
        
        /// <summary>
        /// Restarts the current level from its data: parse, rebuild the area, rebind enemy
        /// textures, move hero and exit to the new area, then reset per-level state.
        /// </summary>
        public void ResetLevel()
        {
            string[] levelData = AssetReader.GetLevel(_context, app.CurrentLevel.Package, app.CurrentLevel.Number);
            GameLevel gameLevel = new GameLevel(levelData);
            InitializeArea(gameLevel);
            // Needed after InitializeArea because the rebuilt enemies do not share the old ones'
            // textures.
            LoadEnemyTextures();
            hero.RestartLevel(gameArea);
            exit.RestartLevel(gameArea);
            InitializeLevel();
        }

        /// <summary>
        /// Builds the SoundPool and loads every effect only when no pool exists, so repeated calls
        /// keep the same ids; the frame counter is reset either way.
        /// </summary>
        public void InitializeSounds()
        {
            if (soundPool == null)
            {
                // Up to MAX_SOUND_PLAY simultaneous streams on the music stream; the last argument
                // is the source quality.
                soundPool = new SoundPool(MAX_SOUND_PLAY, Android.Media.Stream.Music, 0);
                SOUND_NONE = 0;
                SOUND_HERO_SHOT = soundPool.Load(_context, DinkyMouse.Resource.Raw.HeroShot, 1);
                SOUND_HERO_WALK = soundPool.Load(_context, DinkyMouse.Resource.Raw.HeroWalk, 1);
                SOUND_BOMB_EXPLOSION = soundPool.Load(_context, DinkyMouse.Resource.Raw.BombExplosion, 1);
                SOUND_DOOR_OPEN = soundPool.Load(_context, DinkyMouse.Resource.Raw.DoorOpen, 1);
                SOUND_CANNON_SHOT_CONST = soundPool.Load(_context, DinkyMouse.Resource.Raw.CannonShotConst, 1);
                SOUND_KEY_COLLECT = soundPool.Load(_context, DinkyMouse.Resource.Raw.KeyCollect, 1);
                SOUND_MAGNET_TRACK = soundPool.Load(_context, DinkyMouse.Resource.Raw.MagnetTrack, 1);
                SOUND_BOX_SLIDE = soundPool.Load(_context, DinkyMouse.Resource.Raw.BoxSlide, 1);
                SOUND_BOX_MOVE = soundPool.Load(_context, DinkyMouse.Resource.Raw.BoxMove, 1);
                SOUND_TARGET_BIG_DESTROY = soundPool.Load(_context, DinkyMouse.Resource.Raw.TargetBigDestroy, 1);
                SOUND_TARGET_SMALL_DESTROY = soundPool.Load(_context, DinkyMouse.Resource.Raw.TargetSmallDestroy, 1);
                SOUND_CHEESE_COLLECT = soundPool.Load(_context, DinkyMouse.Resource.Raw.CheeseCollect, 1);
                SOUND_TELEPORT = soundPool.Load(_context, DinkyMouse.Resource.Raw.Teleport, 1);
                SOUND_BIRD = soundPool.Load(_context, DinkyMouse.Resource.Raw.Bird, 1);
                SOUND_ENEMY_WALK = soundPool.Load(_context, DinkyMouse.Resource.Raw.EnemyWalk, 1);
                SOUND_ENEMY_SHOT = soundPool.Load(_context, DinkyMouse.Resource.Raw.EnemyShot, 1);
                SOUND_GUN_COLLECT = soundPool.Load(_context, DinkyMouse.Resource.Raw.GunCollect, 1);     
                SOUND_EXIT = soundPool.Load(_context, DinkyMouse.Resource.Raw.Exit, 1);           
            }
            // Restarts the cannon-hum cycle so it fires on the second frame after this call.
            SoundFrame = 0;
        }

        /// <summary>
        /// Throws away the current pool and its loaded ids and rebuilds both, since
        /// InitializeSounds loads only when soundPool is null.
        /// </summary>
        public void ResumeSounds()
        {
            if (soundPool != null)
            {
                soundPool.Dispose();
                soundPool = null;
            }

            InitializeSounds();
        }

        /// <summary>
        /// Silent when sound effects are switched off in the app, before StartGame has run, or for
        /// SOUND_NONE.
        /// </summary>
        public void PlaySound(int id)
        {
            if (app.SoundFX && startGame && id != SOUND_NONE)
            {
                // Full volume on both channels, priority 10, loop count GC.ZERO and normal
                // playback rate.
                soundPool.Play(id, 1.0f, 1.0f, 10, GC.ZERO, 1.0f);
            }
        }

        /// <summary>
        /// Plays only when the source lies within half the visible grid of the hero on both axes
        /// and reports whether it did; for example, with 10 visible columns the limit is 5, so a
        /// hero at column 7 hears a source at column 3 (distance 4) but not one at column 2.
        /// </summary>
        public bool PlaySoundCloseHero(int id, int col, int row)
        {
            bool playSound = Math.Abs(hero.PosCol - col) < gameArea.VisibleColCount / 2f && Math.Abs(hero.PosRow - row) < gameArea.VisibleRowCount / 2f;
            if (playSound)
            {
                PlaySound(id);
            }

            return playSound;
        }

        private int GetGameSpriteId()
        {
            return Resource.Drawable.Game1024;
        }

        private int GetWallSpriteId()
        {
            return Resource.Drawable.Wall1024;
        }

        /// <summary>
        /// Must run on the GL thread with a live context, which is why OnLoad calls it; every
        /// sprite kind except the corridor is cut from one decoded sprite sheet.
        /// </summary>
        private void LoadTextures()
        {
            int textureId = GetGameSpriteId();
            int wallId = GetWallSpriteId();
            
            texturesLoader = new TexturesLoader(TEXTURES_COUNT);

            // The corridor comes from its own wall resource, loaded separately from the main
            // sheet.
            corridor.Textures = texturesLoader.LoadTexture(base.Context, wallId, TEXTURE_CORRIDOR, false, All.ClampToEdge);
            // Options from the loader are applied when decoding the sheet so every texture cut
            // from it uses the same decode settings.
            BitmapFactory.Options options = texturesLoader.getBitmapOptions();
         
            using (Bitmap bitmap = BitmapFactory.DecodeResource(base.Context.Resources, textureId, options))
            {
                box.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_BOX, All.ClampToEdge);                
                boxTarget.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_BOX_TARGET, All.ClampToEdge);
                boxSlide.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_BOX_SLIDE, All.ClampToEdge);
                bomb.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_BOMB, All.ClampToEdge);
                gun.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_GUN, All.ClampToEdge);
                cheese.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_CHEESE, All.ClampToEdge);
                bullet.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_BULLETS, All.ClampToEdge);               
                explosionSmall.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_EXPLOSION_SMALL, All.ClampToEdge);
                explosionBig.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_EXPLOSION_BIG, All.ClampToEdge);
                teleport.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_TELEPORT, All.ClampToEdge);
           
                hero.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_HEROES, All.ClampToEdge);
                door.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_DOOR, All.ClampToEdge);
                key.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_KEY, All.ClampToEdge);
                cannon.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_CANNON, All.ClampToEdge);
                cannonBulletHor.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_CANNON_SHOT_HOR, All.ClampToEdge);
                cannonBulletVer.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_CANNON_SHOT_VER, All.ClampToEdge);
                cannonShot.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_CANNON_SHOTS, All.ClampToEdge);
                cannonWithShots.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_CANNON_WITH_SHOTS, All.ClampToEdge);
                
                enemyCat.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_ENEMY_CAT, All.ClampToEdge);
                enemyBird.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_ENEMY_BIRD, All.ClampToEdge);

                magnet.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_MAGNET, All.ClampToEdge);
                magnetArea.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_MAGNET_AREA, All.ClampToEdge);

                exit.Textures = texturesLoader.LoadTexture(bitmap, TEXTURE_EXIT, All.ClampToEdge);

                // Runs while the sheet is still open so enemies of the first level get textures;
                // the cat and bird textures were assigned just above.
                LoadEnemyTextures();
                // Frees the bitmap pixels right away; the using block then disposes the managed
                // wrapper.
                bitmap.Recycle();
            }
        }

        /// <summary>
        /// Enemies of type GC.objectEnemyCircle share the cat textures and every other type shares
        /// the bird textures; shooting enemies also get the hero bullet template for their shots.
        /// </summary>
        private void LoadEnemyTextures()
        {
            foreach (Enemy enemy in gameArea.Enemies)
            {
                if (enemy.Type == GC.objectEnemyCircle)
                {
                    enemy.SetTextures(enemyCat.Textures);
                }
                else
                {
                    enemy.SetTextures(enemyBird.Textures);
                }

                if (enemy.Type == GC.objectEnemyWithShots)
                {
                    enemy.SetBullet(bullet);
                }
            }
        }

        /// <summary>
        /// Writes cheese progress as collected/total (for example 2/5), shots left, keys held and
        /// the clock; does nothing until the panel views have been assigned.
        /// </summary>
        private void InitializeTopPanel(GameArea area)
        {
            if (TxtCheeseCounter != null)
            {
                TxtCheeseCounter.SetText(hero.cheeseCount + "/" + area.Cheeses.Count, TextView.BufferType.Normal);
                TxtShotCounter.SetText(hero.shotCount + "", TextView.BufferType.Normal);
                TxtKeyCounter.SetText(hero.keysCount + "", TextView.BufferType.Normal);
                int time = Clock.ConvertMillisecondsToSeconds(totalMillisecTime);
                TxtClock.SetText(Clock.GetTime(time), TextView.BufferType.Normal);
            }
        }

        /// <summary>
        /// Tries the configured graphics mode first and returns on success; any failure falls
        /// through to a second try with a minimal mode.
        /// </summary>
        protected override void CreateFrameBuffer()
        {
            try
            {
                base.CreateFrameBuffer();
                return;
            }
            catch (Exception)
            {
            }

            try
            {
                // if create fails, we fall back to a default mode with no depth buffer and try again.
                base.GraphicsMode = new AndroidGraphicsMode(new ColorFormat(0), 0, 0, 0, 0, false);
                base.CreateFrameBuffer();
                return;
            }
            catch (Exception ex)
            {
                Log.Verbose("LoseMouse", "{0}", ex);
            }

            // Reached only when both attempts threw; the second failure has already been logged at
            // verbose level.
            throw new System.Exception("Can't load egl, aborting");
        }

        /// <summary>
        /// Runs once the GL context exists: sets render state, loads textures, fills the panel,
        /// detects the emulator and starts the loop.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            GL.Enable(All.Texture2D);
            GL.Enable(All.Blend);
            // One and OneMinusSrcAlpha is the blend for premultiplied alpha, so texture colors are
            // expected to already be multiplied by their alpha.
            GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
            // With counterclockwise front faces and back-face culling, any quad wound clockwise is
            // dropped and not drawn.
            GL.FrontFace(All.Ccw);
            GL.Enable(All.CullFace);
            GL.CullFace(All.Back);

            // Texture upload needs the context, which is why it happens here and not in
            // Initialize.
            LoadTextures();
            InitializeTopPanel(gameArea);

            string model = Build.Model;
            // A device model containing "sdk" is taken as an emulator; an empty or null model
            // counts as a real device.
            runningOnEmulator = !string.IsNullOrEmpty(model) && model.Contains("sdk");

            // Starts the game loop at MAX_FPS; OnRenderFrame then sleeps to hold the same rate by
            // hand.
            Run(MAX_FPS);
        }

        /// <summary>
        /// Deletes the GL textures of every sprite kind; any exception is swallowed, so a failure
        /// part way leaves the rest of the list undeleted.
        /// </summary>
        private void DisposeAllTextures()
        {
            try
            {
                GL.DeleteTextures(corridor.Textures.Length, corridor.Textures);
          
                GL.DeleteTextures(box.Textures.Length, box.Textures);                
                GL.DeleteTextures(boxTarget.Textures.Length, boxTarget.Textures);
                GL.DeleteTextures(boxSlide.Textures.Length, boxSlide.Textures);
                GL.DeleteTextures(bomb.Textures.Length, bomb.Textures);
                GL.DeleteTextures(gun.Textures.Length, gun.Textures);
                GL.DeleteTextures(cheese.Textures.Length, cheese.Textures);
                GL.DeleteTextures(bullet.Textures.Length, bullet.Textures);
                GL.DeleteTextures(explosionSmall.Textures.Length, explosionSmall.Textures);
                GL.DeleteTextures(explosionBig.Textures.Length, explosionBig.Textures);
                GL.DeleteTextures(teleport.Textures.Length, teleport.Textures);
               
                GL.DeleteTextures(hero.Textures.Length, hero.Textures);
                GL.DeleteTextures(door.Textures.Length, door.Textures);
                GL.DeleteTextures(key.Textures.Length, key.Textures);
                GL.DeleteTextures(cannon.Textures.Length, cannon.Textures);
                GL.DeleteTextures(cannonBulletHor.Textures.Length, cannonBulletHor.Textures);
                GL.DeleteTextures(cannonBulletVer.Textures.Length, cannonBulletVer.Textures);
                GL.DeleteTextures(cannonShot.Textures.Length, cannonShot.Textures);
                GL.DeleteTextures(cannonWithShots.Textures.Length, cannonWithShots.Textures);

                GL.DeleteTextures(enemyCat.Textures.Length, enemyCat.Textures);
                GL.DeleteTextures(enemyBird.Textures.Length, enemyBird.Textures);

                GL.DeleteTextures(magnet.Textures.Length, magnet.Textures);
                GL.DeleteTextures(magnetArea.Textures.Length, magnetArea.Textures);

                GL.DeleteTextures(exit.Textures.Length, exit.Textures);
            }
            catch (Exception)
            {
            }
        }

        protected override void OnUnload(EventArgs e)
        {

            DisposeAllTextures();
        }

        /// <summary>
        /// Called along with OnUnload, so textures may be deleted twice; the catch in
        /// DisposeAllTextures absorbs any error from that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            DisposeAllTextures();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The viewport covers the whole view, and the orthographic projection maps 0..1 on
            // both axes onto it, so all drawing uses normalized coordinates.
            GL.Viewport(0, 0, Width, Height);
            GL.MatrixMode(All.Projection);
            GL.LoadIdentity();
            GL.Ortho(0, 1, 0, 1, -1, 1);
        }

        /// <summary>
        /// Game state is advanced in OnRenderFrame, not here.
        /// </summary>
        protected override void OnUpdateFrame(FrameEventArgs e)
        {
            base.OnUpdateFrame(e);
        }

        /// <summary>
        /// Shared by hero, cannon and enemy bullets; textureBullet is the template positioned at b
        /// before drawing. On the scroll pass it only moves and checks b without drawing; on the
        /// render pass it checks targets first, then moving boxes, draws, advances, and queues an
        /// explosion for a destroyed bullet.
        /// </summary>
        private void RenderBullets(Bullet b, Bullet textureBullet, bool on_scroll_area)
        {
            textureBullet.SetPosition(b, gameArea);
            if (on_scroll_area)
            {
                b.UpdatePosition(gameArea);
                b.DetectCollision(gameArea, this, cannonShots, hero, false, true);
            }
            else
            {
                // The fifth argument selects the box-moving check, so boxes are tested only when
                // this first check found no target.
                bool detectTarget = b.DetectCollision(gameArea, this, cannonShots, hero, false, false);
                if (!detectTarget)
                {
                    //detect move box
                    b.DetectCollision(gameArea, this, cannonShots, hero, true, false);
                }

                // A bullet destroyed on the hero's own cell is not drawn at all.
                if (!b.Destroy && !b.DestroyAtHeroPos )
                {
                    textureBullet.Draw();
                }

                // Surviving bullets advance after drawing, so the drawn position is the one the
                // collision check just used.
                if (!b.Destroy)
                {
                    b.UpdatePosition(gameArea);
                }
                else if (!b.HideExplosion && b.CanDrawOnScrollArea)
                {//paint explosion
                    // Bullets that can destroy targets end in the big explosion and others in the
                    // small one; an explosion is queued only while the bullet's explosion is not
                    // hidden and it may draw on the scroll area.
                    if (b.CanTargetDestroy)
                    {
                        explosions.Add(new Explosion(explosionBig, b.PosCol, b.PosRow, b.ActionDirection, b.DestroyAtHeroPos, false, true));
                    }
                    else
                    {
                        explosions.Add(new Explosion(explosionSmall, b.PosCol, b.PosRow, b.ActionDirection, b.DestroyAtHeroPos, false, true));
                    }
                }
            }                     
        }

        /// <summary>
        /// Shifts a bullet's screen position by the scroll delta plus one step of its own speed in
        /// its direction, then recomputes its cell and hands it to RenderBullets on the scroll
        /// path.
        /// </summary>
        private void RecalculateBulletPositions(Bullet b, float diffx, float diffy, bool on_scroll_area)
        {
            //find new diff for each object
            int diffxMove = 0;
            if (b.ActionDirection == GC.actionRight)
            {
                diffxMove = 1;
            }
            else if (b.ActionDirection == GC.actionLeft)
            {
                diffxMove = -1;
            }

            // Example: a bullet moving right with Speed 4 and a scroll diffx of -10 moves by -10 +
            // 1 * 4 = -6.
            b.PosX += diffx + diffxMove * b.Speed;

            int diffyMove = 0;
            if (b.ActionDirection == GC.actionUp)
            {
                diffyMove = 1;
            }
            else if (b.ActionDirection == GC.actionDown)
            {
                diffyMove = -1;
            }

            b.PosY += diffy + diffyMove * b.Speed;

            // Cell from screen position: with DiffX -120, PosX 30 and CellStepX 50, the column is
            // round((120 + 30) / 50) = 3; rows add DiffY without Abs.
            b.PosCol = (int)Math.Round((double)((Math.Abs(gameArea.DiffX) + b.PosX) / gameArea.CellStepX), GC.ZERO);
            b.PosRow = (int)Math.Round((double)((gameArea.DiffY + b.PosY) / gameArea.CellStepY), GC.ZERO);

            // Uses the hero bullet template for every bullet here, since nothing is drawn on the
            // scroll path.
            RenderBullets(b, bullet, on_scroll_area);
        }

        /// <summary>
        /// Applies one scroll step to cannon shots, hero bullets and the bullets of enemies not yet
        /// destroyed, keeping them fixed relative to the maze while the view moves.
        /// </summary>
        public void RecalculateOnScrollArea(float diffx, float diffy)
        {
            foreach (Bullet b in cannonShots)
            {
                RecalculateBulletPositions(b, diffx, diffy, true);
            }
            foreach (Bullet b in bullets)
            {
                RecalculateBulletPositions(b, diffx, diffy, true);
            }

            // Destroyed enemies are skipped, so their bullets do not follow the scroll.
            IEnumerable<Enemy> enemies = gameArea.Enemies.FindAll(e => e.Destroyed == false);

            foreach (Enemy enemy in enemies)
            {
                foreach (Bullet b in enemy.Bullets)
                {
                    RecalculateBulletPositions(b, diffx, diffy, true);
                }
            }
        }

        /// <summary>
        /// Advances the world by one step: the hero only when the activity allows it, enemies only
        /// after StartGame, then the exit state and the view.
        /// </summary>
        private void UpdatePositions()
        {         
            bool heroCanMove = _activity.CanMoveHero();
            if (heroCanMove)
            {
                hero.UpdatePosition(gameArea);
            }            
            
            if (startGame)
            {
                foreach (Enemy enemy in gameArea.Enemies)
                {
                    enemy.UpdatePosition(gameArea, this);
                }
            }

            // The exit is enabled only once every cheese in the level has been collected.
            exit.SetEnable(hero.cheeseCount == gameArea.Cheeses.Count);
            
            // Runs last so the view follows the hero's new position; heroCanMove is passed on.
            gameArea.CalculateView(hero, cannonShots, this, heroCanMove);
        }

        /// <summary>
        /// Draws the static and hero layers every frame; enemies and cannon beams are drawn here
        /// only when RenderObjects will not draw them, which avoids drawing them twice.
        /// </summary>
        private void DrawObjects()
        {
            teleport.Draw(gameArea);
            box.Draw(gameArea);
            boxTarget.Draw(gameArea);
            boxSlide.Draw(gameArea);
            bomb.Draw(gameArea);
            gun.Draw(gameArea);
            magnet.Draw(gameArea, this, hero);
            magnetArea.Draw(gameArea, this);
            cannon.Draw(gameArea);
            cannonWithShots.Draw(gameArea);
            cheese.Draw(gameArea);
            door.Draw(gameArea);
            key.Draw(gameArea);
            exit.Draw(gameArea);
            corridor.Draw(gameArea);
            hero.Draw();

            // Covers the states where RenderObjects skips its own enemy and cannon drawing: before
            // start, while paused, and while the hero is dying or finishing.
            if (!startGame || IsPaused || hero.DestroyInProgress || hero.FinishLevel)
            {
                foreach (Enemy enemy in gameArea.Enemies.FindAll(v => v.Destroyed == false))
                {
                    enemy.Draw(gameArea);
                }

                foreach (GameObject cannon in gameArea.Cannons.FindAll(v => v.visible == true))
                {
                    if (cannon.direction == GC.actionRight || cannon.direction == GC.actionLeft)
                    {
                        cannonBulletHor.Draw(gameArea, this, cannon);
                    }
                    else
                    {
                        cannonBulletVer.Draw(gameArea, this, cannon);
                    }
                }
            }
        }

        /// <summary>
        /// The live branch runs the per-frame game rules in a fixed order: shots, slides, targets,
        /// bombs, cannons, bullets, enemies, hero collisions, exit check. Otherwise only the scene
        /// is drawn; queued explosions are drawn in both cases.
        /// </summary>
        private void RenderObjects()
        {
            if (!hero.Destroyed && !hero.FinishLevel)
            {
                InProgress = true;
                DrawObjects();
                #region HERO SHOT
                // A shot request with no shots left stays in hero.Action; only a successful shot
                // clears it.
                if (hero.Action == GC.actionShot && hero.shotCount > GC.ZERO)
                {
                    hero.Action = GC.actionNone;
                    hero.shotCount--;                    
                    TxtShotCounter.SetText(hero.shotCount + "", TextView.BufferType.Normal);
                    PlaySound(SOUND_HERO_SHOT);

                    Bullet newBullet = new Bullet(bullet, hero, gameArea, BULLET_SPEED_FRAMES, hero.PosCol, hero.PosRow, GC.ZERO);
                    // A bullet that hits on its first cell never enters the list; its explosion
                    // counts as at the hero when it is within one cell of the start on both axes.
                    if (newBullet.DetectCollision(gameArea, this, cannonShots, hero, false, false))
                    {
                        if (!newBullet.HideExplosion)
                        {
                            explosions.Add(new Explosion(explosionSmall, newBullet.PosCol, newBullet.PosRow, newBullet.ActionDirection, 
                                Math.Abs(newBullet.PosRow - newBullet.StartPosRow) <= 1 && Math.Abs(newBullet.PosCol - newBullet.StartPosCol) <= 1, false, false));
                        }
                    }
                    else
                    {
                        bullets.Add(newBullet);
                    }
                }

                // The joystick button action is consumed here so it lasts only one frame.
                if (hero.Action == GC.ACTION_BUTTON_JOYSTICK)
                {
                    hero.Action = GC.actionNone;
                }
                #endregion

                #region BOX SLIDE ANIMATIONS AND COLLISIONS
                // Only slides with a direction set are moved; Move receives every object list of
                // the area so it can test collisions itself.
                IEnumerable<GameObject> slides = gameArea.BoxSlides.FindAll(b => b.slideDirection != GC.actionNone);
                
                foreach (GameObject slide in slides)
                {
                    slide.Move(true, slide.slideDirection,
                        gameArea.Walls, gameArea.Boxes, gameArea.BoxTargets, gameArea.BoxSlides, gameArea.Bombs, gameArea.Guns, gameArea.Cheeses,
                        gameArea.Shots, gameArea.Teleports, gameArea.Doors, gameArea.Keys, gameArea.Cannons, gameArea.CannonsWithShots, cannonShots, bullets,
                        gameArea.Magnets, gameArea, this, SOUND_NONE);
                }
                #endregion

                #region ANIMATION BOX TARGET WHEN DESTROYD
                // Each destroyed target queues one big explosion; showExplosion keeps it from
                // queueing again, and the target is removed later in this same frame.
                IEnumerable<GameObject> destroyTargets = gameArea.BoxTargets.FindAll(b => b.destroy == true && b.showExplosion == false);
                foreach (GameObject target in destroyTargets)
                {
                    explosions.Add(new Explosion(explosionBig, target.col, target.row, GC.ZERO, true, false, true));
                    target.showExplosion = true;
                }
                #endregion
                IEnumerable<GameObject> bombs;

                #region BOMB DRAW EXPLOSION
                List<Position> explosion;
                // Visible bombs whose explosion has started run a few frames of blasts over the
                // area given by GetExplosionArea(-1, 1).
                bombs = gameArea.Bombs.FindAll(o => o.visible == true);
                foreach (GameObject bomb in bombs)
                {

                    if (bomb.showExplosion == true)
                    {
                        explosion = bomb.GetExplosionArea(-1, 1);
                        PlaySoundCloseHero(SOUND_BOMB_EXPLOSION, bomb.col, bomb.row);
                        bomb.Hide();
                        // After this increment, values below 4 add small blasts on each cell, 4
                        // adds big blasts, 5 adds none, and 6 destroys the bomb.
                        bomb.animFrame++;
                        foreach (Position p in explosion)
                        {
                            // A cell whose target is destroyed also gets its own small explosion,
                            // on top of the frame-based ones below.
                            if (gameArea.TargetsDestroy(this, p.Col, p.Row, hero, gameArea.Enemies , true))
                            {
                                explosions.Add(new Explosion(explosionSmall, p.Col, p.Row, GC.ZERO, true, false, false));
                            }
                            if (bomb.animFrame < 4)
                            {
                                explosions.Add(new Explosion(explosionSmall, p.Col, p.Row, GC.ZERO, true, false, false));
                            }
                            else if (bomb.animFrame > 1 && bomb.animFrame < 5)
                            {
                                explosions.Add(new Explosion(explosionBig, p.Col, p.Row, GC.ZERO, true, false, false));
                            }
                        }

                        if (bomb.animFrame == 6)
                        {
                            bomb.Destroy();
                        }
                    }
                }
                #endregion

                #region CANNON BULLETS MOVE
                bool visiblePair;
                // Visible cannons draw their beams; each also takes part in the hum sound on the
                // sound frame.
                IEnumerable<GameObject> cannons = gameArea.Cannons.FindAll(v => v.visible == true);
                foreach (GameObject cannon in cannons)
                {
                    if (cannon.direction == GC.actionRight || cannon.direction == GC.actionLeft)
                    {
                        cannonBulletHor.Draw(gameArea, this, cannon);
                    }
                    else
                    {
                        cannonBulletVer.Draw(gameArea, this, cannon);
                    }
                    // Vertical cannons compare rows and horizontal ones compare columns; the pair
                    // counts as visible only when the beam end sits on the cannon's own row or
                    // column, and never when the direction is reversed.
                    visiblePair = cannon.direction == GC.actionUp || cannon.direction == GC.actionDown ? Math.Abs(cannon.bulletRow - cannon.row) == GC.ZERO : Math.Abs(cannon.bulletCol - cannon.col) == GC.ZERO;
                    if (cannon.reverseDirection)
                    {
                        visiblePair = false;
                    }
                    //sound
                    if (SoundFrame == 1 && cannon.shotLength != 0)
                    {
                        // Tries the cannon's cell first and falls back to the beam end when the
                        // cannon is too far from the hero, so one hum plays per cannon at most.
                        if (visiblePair && !PlaySoundCloseHero(SOUND_CANNON_SHOT_CONST, cannon.col, cannon.row))
                        {
                            PlaySoundCloseHero(SOUND_CANNON_SHOT_CONST, cannon.bulletCol, cannon.bulletRow);
                        }
                    }
                }
                #endregion

                #region USER BULLETS DRAW/UPDATE
                // Hero bullets are rendered, then those both destroyed and hidden are removed;
                // hidden ones still in the list advance their destroy countdown.
                foreach (Bullet b in bullets)
                {
                    RenderBullets(b, bullet, false);
                }

                bullets.RemoveAll(b => b.Destroy == true && b.Hide == true);

                // Destroyed cannons of both kinds leave the area here, after their beams were
                // drawn this frame.
                gameArea.Cannons.RemoveAll(c => c.destroy == true);
                gameArea.CannonsWithShots.RemoveAll(c => c.destroy == true);

                //remove bullets from enemies
                IEnumerable<Enemy> enemies;
                // Only live shooting enemies get their bullet lists pruned and their hidden
                // bullets counted down.
                enemies = gameArea.Enemies.FindAll(v => v.Destroyed == false && v.Type == GC.objectEnemyWithShots);
                foreach (Enemy enemy in enemies)
                {
                    enemy.Bullets.RemoveAll(b => b.Destroy == true && b.Hide == true);

                    foreach (Bullet b in enemy.Bullets)
                    {
                        if (b.Hide)
                        {
                            b.CalculateFramesToDestroy();
                        }
                    }
                }

                foreach (Bullet b in bullets)
                {
                    if (b.Hide)
                    {
                        b.CalculateFramesToDestroy();
                    }
                }
                #endregion


                #region CANNON SHOTS DRAW/UPDATE
                // Cannon shots are drawn through the cannonShot template and pruned the same way
                // as hero bullets.
                foreach (Bullet b in cannonShots)
                {
                    RenderBullets(b, cannonShot, false);
                }

                cannonShots.RemoveAll(b => b.Destroy == true && b.Hide == true);

                foreach (Bullet b in cannonShots)
                {
                    if (b.Hide)
                    {
                        b.CalculateFramesToDestroy();
                    }
                }
                #endregion

                #region CANNON WITH SHOTS MOVE
                // A new shot joins cannonShots before collision detection, so it is pruned by the
                // normal rules if it hits at once.
                IEnumerable<GameObject> cannonsWithShots = gameArea.CannonsWithShots.FindAll(v => v.visible == true);
                foreach (GameObject cannon in cannonsWithShots)
                {
                    if (cannon.CanDoNextShot())
                    {
                        Bullet newBullet = new Bullet(cannonShot, cannon, gameArea, cannon.col, cannon.row, cannon.id);
                        cannonShots.Add(newBullet);
                        if (newBullet.DetectCollision(gameArea, this, cannonShots, hero, false, false))
                        {
                            // A shot that hits on firing is barred from drawing on the scroll area
                            // and gets its small explosion here, marked as at the hero when within
                            // one cell of the cannon.
                            newBullet.CanDrawOnScrollArea = false;
                            explosions.Add(new Explosion(explosionSmall, newBullet.PosCol, newBullet.PosRow, newBullet.ActionDirection,
                                Math.Abs(newBullet.PosRow - newBullet.StartPosRow) <= 1 && Math.Abs(newBullet.PosCol - newBullet.StartPosCol) <= 1, false, false));
                        }
                        PlaySoundCloseHero(SOUND_ENEMY_SHOT, newBullet.PosCol, newBullet.PosRow);
                    }
                }
                #endregion

                #region ENEMIES DRAW/UPDATE
                // Live enemies draw themselves and, when they shoot, their bullets; each destroyed
                // enemy queues one big explosion before the removal below.
                foreach (Enemy enemy in gameArea.Enemies)
                {
                    if (!enemy.Destroyed)
                    {
                        enemy.Draw(gameArea);
                        if (enemy.Type == GC.objectEnemyWithShots)
                        {
                            foreach (Bullet b in enemy.Bullets)
                            {
                                RenderBullets(b, bullet, false);
                            }
                        }
                    }
                    else
                    {
                        explosions.Add(new Explosion(explosionBig, enemy.PosCol, enemy.PosRow, GC.ZERO, true, false, true));
                    }
                }
                gameArea.Enemies.RemoveAll(v => v.Destroyed == true);
                // Removes targets whose explosion was queued earlier in this frame.
                gameArea.BoxTargets.RemoveAll(b => b.destroy == true && b.showExplosion == true);
                #endregion

                #region DETECT COLLISIONS HERO-CANNON BULLETS
                // Hero-to-cannon-beam collisions are checked only after everything has moved and
                // been drawn.
                gameArea.CannonBulletsDetectCollisions(hero, this);
                #endregion

                #region DETECT IF HERO REACHED EXIT
                // May set hero.FinishLevel, which CheckGameOver acts on after this frame is shown.
                hero.CheckFinishLevel(exit, this);
                #endregion

                // Wraps to 1 after CONST_SOUND_FRAMES, so the cycle runs 1..10.
                SoundFrame++;
                if (SoundFrame > CONST_SOUND_FRAMES)
                {
                    SoundFrame = 1;
                }
            }
            else if ((hero.Destroyed || hero.DestroyInProgress || hero.FinishLevel))
            {
                // The dying or finished hero still sees the scene, but no rules run and nothing
                // moves.
                DrawObjects();
            }

            //explosions
            foreach (Explosion e in explosions)
            {
                // Each explosion draws its own frame and sets Hide when done; removal waits until
                // after the loop because the list cannot change while it is enumerated.
                e.DrawFrame(gameArea , this);
            }

            explosions.RemoveAll(e => e.Hide == true);
        }

        /// <summary>
        /// While a level is starting, counts startLevelFrames down once per frame; when it drops
        /// below GC.ZERO it hides the menu and game loaders, shows an auto tooltip for levels that
        /// have one, and shows in-game ads. Outside that phase it only hides a loader still
        /// visible.
        /// </summary>
        private void OnInitializeLevel()
        {
            if (!IsInitializeLevel)
            {
                if (_activity.loaderLayout.Visibility == ViewStates.Visible)
                {
                    _activity.HideGameLoader();
                }
                return;
            }

            if (startLevelFrames < GC.ZERO)
            {
                if (app.levelMenuActivity != null)
                {
                    app.levelMenuActivity.HideLoader();
                }
                IsInitializeLevel = false;
                // The tooltip pauses the game through StopGame until the dialog calls ResumeGame.
                if(ToolTipDialog.LevelHasAutoToolTip(app.CurrentLevel.Number))
                {
                    ShowToolTipDialog();
                }
                _activity.HideGameLoader();

                Layout.ShowAdsInGame(_activity, app.Ads);
            }
            else
            {
                this.startLevelFrames--;
            }
        }

        /// <summary>
        /// Emulators flush instead of swapping buffers.
        /// </summary>
        private void SwapGLBuffers()
        {
            if (runningOnEmulator)
            {
                GL.Flush();
            }
            else
            {
                this.SwapBuffers();
            }
        }

        private void ClearScene()
        {
            GL.ClearColor(BG_RED, BG_GREEN, BG_BLUE, BG_ALPHA);
            // Depth is cleared too, even though the fallback mode in CreateFrameBuffer has no
            // depth buffer.
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
        }

        /// <summary>
        /// Any exception in a frame is swallowed so the loop keeps running; a paused game redraws
        /// the static scene without advancing anything.
        /// </summary>
        protected override void OnRenderFrame(FrameEventArgs e)
        {
            
            try
            {                
                if (!IsPaused)
                {
                    // Must come before UpdatePositions so the frame timing covers update, render
                    // and swap.
                    RegisterFrameRateStart();

                    #region Update Positions
                    UpdatePositions();
                    #endregion

                    base.OnRenderFrame(e);

                    ClearScene();

                    RenderObjects();

                    SwapGLBuffers();

                    // Sleeps off any time left in FRAME_PERIOD; an overrun leaves sleepTime
                    // negative for the catch-up step.
                    CalculateFrameRateDelay();

                    if (runningOnEmulator)
                    {
                        // Catch-up runs only on emulators.
                        IncreaseFrameRate();
                    }

                    // Runs after presenting, so the final frame is on screen before the finish
                    // dialog opens.
                    CheckGameOver();
                }
                else
                {
                    ClearScene();
                    DrawObjects();
                    SwapGLBuffers();
                }

                // Runs on both branches, so the level-start countdown also advances while paused.
                OnInitializeLevel();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returning true claims every touch sequence for this view; the coordinates and actions
        /// are read but nothing is done with them.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            base.OnTouchEvent(e);
            int x = (int)e.GetX();
            int y = (int)e.GetY();
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    break;
                case MotionEventActions.Move:
                    break;
                case MotionEventActions.Up:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Ignored while the hero is being pulled by a magnet. Shot, none and the joystick button
        /// are stored as they are; any other action becomes the hero's direction, and a change from
        /// LastActionDirection is stored as GC.actionChangeDirection instead.
        /// </summary>
        public void HeroAction(int action)
        {
            if (!hero.magnetAttraction)
            {
                hero.Action = action;

                switch (action)
                {
                    case GC.actionNone:
                        break;
                    case GC.actionShot:
                        break;
                    default:
                        if (action != GC.ACTION_BUTTON_JOYSTICK)
                        {
                            hero.ActionDirection = action;
                            if (hero.ActionDirection != hero.LastActionDirection)
                            {
                                hero.Action = GC.actionChangeDirection;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Marks the frame start and clears the skip counter for IncreaseFrameRate.
        /// </summary>
        private void RegisterFrameRateStart()
        {
            beginTime = DinkyMouse.Clock.CurrentTimeMillis();
            framesSkipped = GC.ZERO;
        }

        /// <summary>
        /// Example: a frame that took 10 ms sleeps 25 - 10 = 15 ms; one that took 60 ms leaves
        /// sleepTime at -35 and does not sleep.
        /// </summary>
        private void CalculateFrameRateDelay()
        {
            timeDiff = DinkyMouse.Clock.CurrentTimeMillis() - beginTime;
            sleepTime = (int)(FRAME_PERIOD - timeDiff);

            if (sleepTime > GC.ZERO)
            {
                try
                {
                    System.Threading.Thread.Sleep(sleepTime);
                }
                catch (Exception)
                {
                }
            } 
        }

        /// <summary>
        /// Runs update-only passes, with no drawing, while the frame is behind, up to
        /// MAX_FRAME_SKIPS; each pass repays one FRAME_PERIOD. From sleepTime -35 the passes give
        /// -10, then 15, so two passes run.
        /// </summary>
        private void IncreaseFrameRate()
        {
            while (sleepTime < 0 && framesSkipped < MAX_FRAME_SKIPS)
            {
                UpdatePositions();

                #region BULLETS UPDATE
                IEnumerable<Enemy> enemies;
                // Unlike the render path, this includes destroyed shooting enemies, since it
                // filters only by type.
                enemies = gameArea.Enemies.FindAll(v => v.Type == GC.objectEnemyWithShots);
                foreach (Enemy enemy in enemies)
                {
                    foreach (Bullet b in enemy.Bullets)
                    {
                        b.UpdatePosition(gameArea);
                    }
                }

                foreach (Bullet b in cannonShots)
                {
                    b.UpdatePosition(gameArea);
                }

                foreach (Bullet b in bullets)
                {
                    b.UpdatePosition(gameArea);
                }

                IEnumerable<GameObject> cannons = gameArea.Cannons.FindAll(v => v.visible == true);
                foreach (GameObject cannon in cannons)
                {
                    if (cannon.direction == GC.actionRight || cannon.direction == GC.actionLeft)
                    {
                        cannonBulletHor.UpdatePosition(this, cannon);
                    }
                    else
                    {
                        cannonBulletVer.UpdatePosition(this, cannon);
                    }
                }                
                #endregion

                sleepTime += FRAME_PERIOD;
                framesSkipped += 1;
            }
        }

        /// <summary>
        /// Timer expiry counts only after StartGame and while time is not stopped; death, reaching
        /// the exit or time over each end the level.
        /// </summary>
        private void CheckGameOver()
        {
            if (!stopTime && startGame && gameTimer.timeOver)
            {
                timeOver = true;
            }

            if (hero.Destroyed || hero.FinishLevel || timeOver)
            {
                FinishLevel();
            }
        }

        /// <summary>
        /// With finishLevelFrames at 0 after InitializeLevel, the first call brings it to -1 and
        /// ends the level at once. A destroyed hero is reported before time over, and time over
        /// before success; if none apply the result stays GC.cancel.
        /// </summary>
        private void FinishLevel()
        {
            finishLevelFrames--;
            if (finishLevelFrames < 1)
            {
                InProgress = false;
                // Pauses the timer and view, so IsPaused stops OnRenderFrame from calling
                // CheckGameOver and the dialog opens only once.
                StopGame();
                string result = GC.cancel;
                if (hero.Destroyed)
                {
                    result = GC.destroyed;
                }
                else if (timeOver)
                {
                    result = GC.time_over;
                }
                else if (hero.FinishLevel)
                {
                    result = GC.success;
                }

                ShowFinishLevelDialog(Clock.ConvertMillisecondsToSeconds(totalMillisecTime), result);
            }            
        }

        /// <summary>
        /// Only the first call per level starts the timer; later calls do nothing until
        /// InitializeLevel clears startGame.
        /// </summary>
        public void StartGame()
        {
            if (!startGame)
            {
                totalMillisecTime = 0;
                startGame = true;

                if (gameTimer != null)
                {
                    gameTimer.Cancel();
                }

                // A fresh run starts from zero elapsed with the full MAX_TIME limit.
                gameTimer = new GameTimer(_activity, TxtClock, MAX_TIME, totalMillisecTime, MAX_TIME, REFRESH_TIME);
                gameTimer.Start();
            }
        }

        /// <summary>
        /// Pauses the timer and then the view's own loop.
        /// </summary>
        public void StopGame()
        {
            PauseGameTimer();
            Pause();
        }

        /// <summary>
        /// Also used as the tooltip dialog's close callback; it resumes the view loop and, after
        /// the game has started, a new timer.
        /// </summary>
        public int ResumeGame()
        {
            IsPaused = false;
            stopTime = false;
            Resume();
            if (startGame)
            {
                ResumeGameTimer();
            }
            return 1;
        }

        public void PauseGame()
        {
            PauseGameTimer();
        }

        public void ContinueGame()
        {
            ResumeGameTimer();
        }

        /// <summary>
        /// Folds the cancelled run's elapsed time into totalMillisecTime and zeroes it, so a later
        /// ResumeGameTimer does not add it twice; also sets IsPaused so rendering freezes.
        /// </summary>
        public void PauseGameTimer()
        {
            stopTime = true;
            IsPaused = true;
            if (gameTimer != null)
            {
                gameTimer.Cancel();
                totalMillisecTime += gameTimer.totalTime;
                gameTimer.totalTime = 0;
            }
        }

        /// <summary>
        /// Cancels any running timer, adds its elapsed time, and starts a new one for the time
        /// left; before StartGame it only clears the pause flags.
        /// </summary>
        public void ResumeGameTimer()
        {
            IsPaused = false;
            stopTime = false;
            //set timer with current time
            if (gameTimer != null)
            {
                gameTimer.Cancel();
            }
            if (startGame)
            {
                if (gameTimer != null)
                {
                    // After a pause this adds zero, because PauseGameTimer already folded the time
                    // in; when resuming without a pause it adds the running time.
                    totalMillisecTime += gameTimer.totalTime;
                }

                // Example: with 90,000 ms used, the new timer starts at 90,000 with 3,600,000 -
                // 90,000 = 3,510,000 ms left.
                gameTimer = new GameTimer(_activity, TxtClock, MAX_TIME, totalMillisecTime, MAX_TIME - totalMillisecTime, REFRESH_TIME);
                gameTimer.Start();
            }
        }

        /// <summary>
        /// Releases the sound pool together with the GL surface; errors from either are swallowed.
        /// </summary>
        protected override void DestroyFrameBuffer()
        {
            try
            {   
                base.DestroyFrameBuffer();
                soundPool.Release();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reloads the level and restarts the view loop; the timer starts again only through
        /// StartGame.
        /// </summary>
        public void RestartGame()
        {
            ResetLevel();
            Resume();
        }

        /// <summary>
        /// Skips when a dialog is already showing or the pause layout is visible, so the tooltip
        /// never stacks on another screen.
        /// </summary>
        public void ShowToolTipDialog()
        {
            if(_activity.dialog != null && _activity.dialog.IsShowing || _activity.pauseLayout != null && _activity.pauseLayout.Visibility == ViewStates.Visible)
            {
                return;
            }

            // ResumeGame is passed to the dialog so closing it can restart the paused game.
            _activity.dialog = Layout.CreateTransparentDialog(_activity, Resource.Layout.ToolTipDialog, false, true, ResumeGame);
            if (_activity.dialog != null)
            {
                ToolTipDialog.FillContent(_activity.dialog, app.CurrentLevel.Number);
                _activity.dialog.Show();
                StopGame();
            }
        }

        /// <summary>
        /// Opens the result dialog unless one is already showing; time is in seconds and result is
        /// one of the GC outcome strings chosen in FinishLevel.
        /// </summary>
        public void ShowFinishLevelDialog(int time, string result)
        {
            if (_activity.dialog != null && _activity.dialog.IsShowing)
            {
                return;
            }
            _activity.dialog = Layout.CreateTransparentDialog(_activity, Resource.Layout.LevelFinishDialog, false, false, null);
            if (_activity.dialog != null)
            {
                GameLevelFinish.FillContent(_activity.dialog, _activity, app, time, result);
                IsShowFinishLevel = true;
                _activity.dialog.Show();
                // The prompt is shown only on a success beyond level 4.
                if (result == GC.success && app.CurrentLevel.Number > 4)
                {
                    _activity.AuditAppPrompt();
                }
            }
        }

        /// <summary>
        /// Counts the game as paused before StartGame too, not only after an explicit pause.
        /// </summary>
        public bool IsGamePaused()
        {
            return this.IsPaused || !startGame;
        }
    }
}
