/*
 * Runs the whole game from one XNACS1Base subclass. InitializeWorld builds the title screen, and
 * UpdateWorld, called once per tick, steps a GameState machine through the title, difficulty
 * choice, story screens, three playable levels and the ending, mostly on Start presses. Each story
 * screen that leads into Level raises mLevel and calls LoadLevels, which empties the shared wall,
 * enemy and projectile lists and rebuilds the view, camera, background, hero and objects for that
 * level. In the Level state the hero's Character chooses a frog, eagle or cheetah block; each
 * block reads the gamepad, moves objects, resolves collisions and changes state when its goal is
 * touched. The level 4 boss fight runs inside the eagle block and reuses the eagle's walls and
 * needle lists, while HeroInjured, HeroDie, UpdateHeroStatus and ApplyGravity share life, stamina
 * and the continue point with the frog code.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;



namespace EscapePlan
{
    /// <summary>
    /// Holds the objects for every level at once as fields. Which ones are live depends on mLevel
    /// and the hero's Character, so each field belongs to the LoadLevels branch that creates it,
    /// and the update blocks assume that branch has already run.
    /// </summary>
    public class Game1 : XNACS1Base
    {
        /// <summary>
        /// Camera that follows the hero in the frog, cheetah and eagle levels. LoadLevels sets it
        /// to null for level 4, which is why the eagle and shared camera calls in UpdateWorld check
        /// for null first.
        /// </summary>
        private Camera mCamera;
        /// <summary>
        /// Set on the difficulty screen. It starts at 1 and changes by 2 per arrow step over three
        /// steps, so it can be 1, 3, 5 or 7. Starting life is 3 * mDifficulty, giving 3, 9, 15 or
        /// 21 life points.
        /// </summary>
        private float mDifficulty = 1f;

        /// <summary>
        /// Enemies of the current frog or cheetah level. In the frog boss area the last entry is
        /// passed to FrogBossUpdate, so the loader's ordering decides which enemy acts as the boss.
        /// </summary>
        private List<Enemy> mEnemy;
        /// <summary>
        /// Syringes thrown by frog-level enemies. An entry is dropped once it is no longer in the
        /// auto-draw set or after it hits the hero.
        /// </summary>
        private List<Projectile> mProjectile;
        /// <summary>
        /// Level 1 pickups. Touching one adds its Value to mHeroLife, and the one flagged KeyItem
        /// ends the frog level.
        /// </summary>
        private List<PowerUps> mPowerUps;
        /// <summary>
        /// Solid walls from WallLoader for the frog and cheetah levels. The hero collides with
        /// them, and a syringe that lands on top of one stops travelling.
        /// </summary>
        private List<Wall> mStationaryWallSet;
        /// <summary>
        /// Frog-level platforms that are updated every tick. A hero touching one copies its
        /// velocity and rides along with it.
        /// </summary>
        private List<MovingWall> mMovingWallSet;
        /// <summary>
        /// Frog-level hazards. Touching one costs a full life point, but only while the hero is not
        /// flagged Injured.
        /// </summary>
        private List<Wall> mDamagingWallSet;
        /// <summary>
        /// Full-screen images for the current screen or level. Menu states replace them with Clear
        /// and then Add, and level 1 tiles twelve of them in a 4 by 3 grid.
        /// </summary>
        private List<XNACS1Rectangle> mBackground;
        private Hero mHero;
        private WallLoader mWallLoader;
        private EnemyLoader mEnemyLoader;
        private string[] mHeroSprite;

        /// <summary>
        /// Records which frog-level cue was last started, so a cue is requested only when the hero
        /// crosses into a different height band and not on every tick.
        /// </summary>
        private enum MusicState
        {
            bg1,
            bg2,
            bg3,
            bg4,
            bg5,
            bg6,
            bg7,
            bg8,
            bg9,
        };

        // Adjust background music based on the current state
        private MusicState mCurrentMusic;

        // State of the game.  Use this when drawing background screens
        // or check for specific state before capturing a key
        private enum GameState
        {
            Opening,
            Difficulty,
            intro,
            FrogIntro,
            FrogFinish,
            CheetahIntro,
            CheetahFinish,
            EagleIntro,
            EagleFinish,
            Level,
            End,
            Credits,
        };
        /// <summary>
        /// Advances in the order Opening, Difficulty, intro, FrogIntro, Level, FrogFinish,
        /// CheetahIntro, Level, CheetahFinish, EagleIntro, Level, EagleFinish, End, Credits. Level
        /// is entered once for each character, and the Level code itself sets the Finish states
        /// when a goal is reached.
        /// </summary>
        private GameState mCurrentGameState;

        // Use this to determine difficulty level selection
        private XNACS1Rectangle mLevelLoadTexture;
        /// <summary>
        /// Starts at 0 and is raised before each LoadLevels call, so the frog, cheetah and eagle
        /// levels are 1, 2 and 3. Finishing the eagle key animation raises it to 4, which turns on
        /// the boss-fight code inside the eagle block.
        /// </summary>
        private int mLevel;
        /// <summary>
        /// Frog life points. A syringe costs 0.5, while an enemy or hazard costs 1 through
        /// HeroInjured. When life reaches 0 or below, HeroDie restores it to 3 * mDifficulty.
        /// </summary>
        private float mHeroLife;
        /// <summary>
        /// Number of ticks to wait between arrow moves on the difficulty screen. As a field it
        /// starts at 0, so the first stick push acts at once.
        /// </summary>
        private float mDelay;
        /// <summary>
        /// Frog respawn position. The frog update rewrites it as the hero enters each area, and
        /// HeroDie builds the new hero there.
        /// </summary>
        private Vector2 mContinuePoint;
        /// <summary>
        /// Projectiles in the frog boss's volleys. The list is created in LoadLevels(1), and
        /// ApplyGravity walks it on every frog tick, so it must exist before any frog update runs.
        /// </summary>
        private List<Projectile> mBossProjectile;
        /// <summary>
        /// Ticks left until the frog boss switches between throwing and moving. The first switch
        /// comes 30 to 50 ticks after the hero enters the boss area; later switches come after 50
        /// or 100 ticks.
        /// </summary>
        private float mDelayTimerBoss = RandomFloat(30.0f, 50.0f);

        /// <summary>
        /// Set on each boss state switch so that FrogBossUpdate swaps the sprite sheet once per
        /// switch instead of every tick.
        /// </summary>
        private bool mBossChangeState;


        private List<List<Enemy>> mEnemyMatrix;


        // Frog Character inialized variables
        XNACS1Rectangle mStaminaBar;
        /// <summary>
        /// The three frog HUD bars (stamina, jump charge, life) are created in LoadLevels(1) and
        /// placed by UpdateHeroStatus, which therefore cannot run before level 1 is loaded.
        /// </summary>
        XNACS1Rectangle mVelocityBar;
        XNACS1Rectangle mLifeBar;

        //Eagle variables
        private int Anim;

        //Frog Main Variables
        int key_timer;
        /// <summary>
        /// Level 4 beaker handling. packing is true while a beaker is carried and falling is true
        /// after it is dropped. Pickup runs only when both are false, so only one beaker is in play
        /// at a time.
        /// </summary>
        bool packing;
        bool falling;
        /// <summary>
        /// True while the block at index dying_block plays its 27-tick acid animation.
        /// </summary>
        bool block_dying;
        /// <summary>
        /// Index in beakers of the beaker being carried or falling.
        /// </summary>
        int package;
        int dying_block;
        /// <summary>
        /// Last value returned by fboss.UpdateBoss. A value of 1 calls NextBlock and a value of 4
        /// lets the boss fall.
        /// </summary>
        int boss_state;
        /// <summary>
        /// Number of beakers dropped so far. From the eighth drop on, every drop also restocks one
        /// random shelf slot.
        /// </summary>
        int beakers_used;
        /// <summary>
        /// Tick counter running from 1 to 199 and then 0. The boss throws a needle whenever it is a
        /// multiple of 40.
        /// </summary>
        int boss_darts;
        /// <summary>
        /// Ticks into the current acid animation. It is reset to 0 when the block disappears.
        /// </summary>
        int acid_timer;
        /// <summary>
        /// Twelve bricks that bridge the level 4 chasm. A block whose Survives is false no longer
        /// stops beakers and no longer holds the boss.
        /// </summary>
        Wall[] blocks;
        FinalBoss fboss;
        /// <summary>
        /// Beakers on the shelves, carried or falling. The list only grows, because refills are
        /// added and spent beakers stay in it.
        /// </summary>
        List<XNACS1Rectangle> beakers;
        XNACS1Rectangle Chasm;
        XNACS1Rectangle Left_floor;
        XNACS1Rectangle Right_floor;
        Wall Left_chasm;
        Wall Right_chasm;
        /// <summary>
        /// Created in LoadLevels(4). It is used only for shelf refills and for the boss's dart
        /// direction.
        /// </summary>
        Random rand;

        //Eagle main Variables

        Shield mShield;
        /// <summary>
        /// Eagle stamina bar. Its width is recomputed each tick from Stamina.
        /// </summary>
        XNACS1Rectangle mEagleStaminaBar;
        XNACS1Rectangle revolve;
        XNACS1Rectangle enemy9;
        /// <summary>
        /// Win banner. It is created hidden in level 3 and shown when the boss falls below Y 0.
        /// </summary>
        XNACS1Rectangle GameWin;
        /// <summary>
        /// Static eagle walls. They stop the hero, push the shield back and destroy needles. Level
        /// 4 keeps using the same list.
        /// </summary>
        List<Wall> WallSet;
        /// <summary>
        /// Spinning walls. They block the hero and cost one stamina point on contact unless the
        /// hero is already in the injury window.
        /// </summary>
        List<Wall> mRotatingWalls;
        /// <summary>
        /// Eagle moving walls, including the enemy platforms that needles are fired from. Each is
        /// updated every tick and hurts the hero like a rotating wall.
        /// </summary>
        List<MovingWall> mEagleWalls;
        /// <summary>
        /// Needles that fly straight and can be turned back by the shield.
        /// </summary>
        List<Needle> mStraightNeedles;
        /// <summary>
        /// Needles that move themselves through UpdateNeedle. The boss's darts in level 4 are added
        /// to this list too.
        /// </summary>
        List<Needle> mGravityNeedles;
        /// <summary>
        /// rew1 to rew4 share one centre with 45° offsets, forming one wheel that turns 0.5° per
        /// tick. rew5 to rew8 form a second wheel that rolls back and forth along X.
        /// </summary>
        Wall rew1;
        Wall rew2;
        Wall rew3;
        Wall rew4;
        Wall rew5;
        Wall rew6;
        Wall rew7;
        Wall rew8;
        /// <summary>
        /// lever_wall (Y 125) and first_wall (Y 62.5) are the two long eagle floors. The respawn
        /// height bands and the shield snapping use these heights.
        /// </summary>
        Wall lever_wall;
        Wall first_wall;
        Wall middle_r1;
        Wall middle_r2;
        Wall middle_r3;
        Wall middle_r4;
        /// <summary>
        /// Enemy platforms that needles are spawned from on dartTimer beats.
        /// </summary>
        MovingWall enemy1;
        MovingWall enemy2;
        MovingWall enemy5;
        MovingWall enemy6;
        MovingWall enemy7;
        MovingWall enemy8;
        XNACS1Rectangle enemy3;
        XNACS1Rectangle enemy4;
        /// <summary>
        /// Touching the lever opens Gate. Touching Key starts the key spin that leads to level 4.
        /// </summary>
        XNACS1Rectangle Lever;
        XNACS1Rectangle Key;
        Wall Gate;
        /// <summary>
        /// Eagle health. It starts at 100, each hit costs 1, and at 0 or below in level 3 the hero
        /// respawns on its current floor.
        /// </summary>
        int Stamina;
        /// <summary>
        /// Swing directions of middle_r3 and middle_r4, toggled from rotate_3.
        /// </summary>
        bool middle_3;
        bool middle_4;
        /// <summary>
        /// Phase counter for the swinging bars. It steps by 4 and wraps at 360, so it takes the
        /// values 0, 4, ..., 356.
        /// </summary>
        int rotate_3;
        /// <summary>
        /// Needle spawn clock that wraps at 100. Spawn beats are taken modulo 50, 25 and 10, and
        /// also modulo 10 with an offset of 5.
        /// </summary>
        int dartTimer;
        /// <summary>
        /// Ticks since the last eagle hit. hero_injured stays true until this reaches 70, which
        /// gives the hero a flicker window in which it cannot be hurt again.
        /// </summary>
        int injured;
        /// <summary>
        /// Rolling direction of the second wheel (rew5 to rew8). True means moving toward larger X.
        /// </summary>
        bool forward;
        /// <summary>
        /// Set when the hero touches Key. The key then spins for about 100 ticks before the boss
        /// arena loads.
        /// </summary>
        bool key_rotate;
        bool hero_injured;

        #region Declaration Section

        /// <summary>
        /// One screen of world is 100 by 56.25 units, which is a 16:9 view. The frog height bands
        /// and all menu images use these sizes.
        /// </summary>
        private const float kWorldWidth = 100;
        private const float kWorldHeight = 56.25f;

        /// <summary>
        /// Width and height of the eagle level, passed to its Camera.
        /// </summary>
        private const int Level_W = 500;
        private const int Level_H = 250;


        #endregion Declaration Section

        /// <summary>
        /// Initializes the world contents, including the world traveling axis
        /// and the world boundary.
        /// </summary>
        protected override void InitializeWorld()
        {
            // Index 0 is the title image and index 1 is the start prompt. The Opening case
            // replaces index 1 with the difficulty panel.
            mBackground = new List<XNACS1Rectangle>();
            mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "OpeningScreen"));

            // Draw the start prompt probably here
            mBackground.Add(new XNACS1Rectangle(new Vector2(50, 18.5625f), 50, 10, "PressStart"));

            // Array of strings with images for frog
            mHeroSprite = new string[] { "Start", "FrogHero", "", "" };

            mStationaryWallSet = new List<Wall>();
            mMovingWallSet = new List<MovingWall>();
            mWallLoader = new WallLoader();

            mEnemy = new List<Enemy>();
            mEnemyLoader = new EnemyLoader();

            mProjectile = new List<Projectile>();
            mDamagingWallSet = new List<Wall>();

            // The hero, the bars and the level lists wait for LoadLevels, so before then only the
            // menu states of UpdateWorld may run.
            mCurrentGameState = GameState.Opening;

            // PowerUps sets for level 1
            mPowerUps = new List<PowerUps>();

        }

        /// <summary>
        /// Updates the world as the game runs -- player input, object creation, etc.
        /// </summary>        
        protected override void UpdateWorld()
        {
            // Menu states only wait for Start and swap background images, while the Level state
            // does all gameplay. The Back check after the switch exits from any state.
            switch (mCurrentGameState)
            {
                case GameState.Opening:

                    if (GamePad.ButtonStartClicked())
                    {
                        // Remove current background and load new one
                        // Also load a surface texture to play.
                        mBackground[1].RemoveFromAutoDrawSet();
                        // RemoveAt(1) keeps the title at index 0, so the new difficulty panel
                        // becomes index 1, which the Difficulty case reads for its bounds.
                        mBackground.RemoveAt(1);
                        mBackground.Add(new XNACS1Rectangle(new Vector2(50, 18.5625f), 50, 25, "Difficulty"));
                        // The panel is 25 high and centred at Y 18.5625, so its MinBound is (25,
                        // 6.0625). The arrow therefore starts at (22, 10.0625), the lowest choice,
                        // which matches mDifficulty 1.
                        mLevelLoadTexture = new XNACS1Rectangle(new Vector2(mBackground[1].MinBound.X - 3, mBackground[1].MinBound.Y + 4), 3, 3, "energy");
                        mCurrentGameState = GameState.Difficulty;
                        // Create a background music for difficulty screen.
                        PlayACue("33987__ERH__slow_atmosphere");
                    }
                    break;

                case GameState.Difficulty:
                    // Added delay so the arrow can go up and down in a smooth manner
                    // with a delay every 10 ticks
                    mDelay--;
                    // mDelay keeps decreasing while the stick is idle, so after a pause the next
                    // push acts immediately. A move resets it to 10, so holding the stick steps
                    // the arrow once every 10 ticks.
                    if (mDelay < 1)
                    {
                        if (GamePad.ThumbSticks.Left.Y > 0)
                        {
                            
                            mDelay = 10;
                            // Three steps of 6 take the arrow from 10.0625 through 16.0625 and
                            // 22.0625 to 28.0625, which is the top limit MinBound.Y + 22. So
                            // mDifficulty goes 1, 3, 5, 7, and a push at the top only re-clamps
                            // the arrow without changing difficulty.
                            if (mLevelLoadTexture.CenterY < mBackground[1].MinBound.Y + 22)
                            {
                                mLevelLoadTexture.CenterY += 6;
                                mDifficulty += 2;
                            }
                            else
                            {
                                mLevelLoadTexture.CenterY = mBackground[1].MinBound.Y + 22;
                            }
                        }
                        if (GamePad.ThumbSticks.Left.Y < 0)
                        {
                            mDelay = 10;
                            // Mirror of the upward case. The arrow stops at MinBound.Y + 4, so
                            // mDifficulty cannot go below 1 here.
                            if (mLevelLoadTexture.CenterY > mBackground[1].MinBound.Y + 4)
                            {
                                mLevelLoadTexture.CenterY -= 6;
                                mDifficulty -= 2;
                            }
                            else
                            {
                                mLevelLoadTexture.CenterY = mBackground[1].MinBound.Y + 4;
                            }
                        }
                    }
                    // Start commits the current mDifficulty. LoadLevels and HeroDie read it later
                    // to set life.
                    if (GamePad.ButtonStartClicked())
                    {
                        // OK NOW WE GO TO INTRO
                        mCurrentGameState = GameState.intro;
                        // Clear the vector and load the difficulty level
                        mBackground.Clear();
                        mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "intro"));

                    }
                    break;

                case GameState.intro:
                    if (GamePad.ButtonStartClicked())
                    {
                        mCurrentGameState = GameState.FrogIntro;
                        // Clear the vector and load the intro
                        mBackground.Clear();
                        mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "FrogIntro"));
                    }
                    break;

                case GameState.FrogIntro:
                    if (GamePad.ButtonStartClicked())
                    {
                        // mLevel goes from 0 to 1, so level 1 is built here. UpdateHeroStatus then
                        // sizes the bars for the fresh hero.
                        mCurrentGameState = GameState.Level;
                        mLevel++;
                        LoadLevels(mLevel);
                        UpdateHeroStatus();
                    }
                    break;

                case GameState.FrogFinish:
                    // The view is reset to the origin on every tick of this state. The level may
                    // have left the view anywhere, and this keeps the full-screen FrogFinish image
                    // at (50, 28.125) in view.
                    World.SetWorldCoordinate(new Vector2(0, 0), kWorldWidth);
                    if (GamePad.ButtonStartClicked())
                    {
                        mCurrentGameState = GameState.CheetahIntro;
                        // Clear the vector and load the difficulty level
                        mBackground.Clear();
                        mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "CheetahIntro"));
                    }
                    break;

                case GameState.CheetahIntro:
                    if (GamePad.ButtonStartClicked())
                    {
                        mCurrentGameState = GameState.Level;
                        mLevel++;
                        mBackground.Clear();
                        LoadLevels(mLevel);
                    }
                    break;

                case GameState.CheetahFinish:
                    // Same view reset as FrogFinish, so the CheetahFinish image added at the
                    // origin is the one on screen.
                    World.SetWorldCoordinate(new Vector2(0, 0), kWorldWidth);
                    if (GamePad.ButtonStartClicked())
                    {
                        mCurrentGameState = GameState.EagleIntro;
                        // The character is switched before the eagle intro, although LoadLevels(3)
                        // then replaces mHero with a new eagle hero.
                        mHero.Character = Hero.HeroChar.Eagle;
                        mBackground.Clear();
                        mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "EagleIntro"));
                    }
                    break;

                case GameState.EagleIntro:
                    if (GamePad.ButtonStartClicked())
                    {
                        mCurrentGameState = GameState.Level;
                        mLevel++;
                        mBackground.Clear();
                        LoadLevels(mLevel);
                    }
                    break;

                case GameState.EagleFinish:
                    if (GamePad.ButtonStartClicked())
                    {
                        mCurrentGameState = GameState.End;
                        // In the boss arena the view sat at (700, 700). Moving it back to the
                        // origin shows the End image.
                        World.SetWorldCoordinate(new Vector2(0, 0), kWorldWidth);
                        // Clear the vector and load the end
                        mBackground.Clear();
                        mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "End"));
                    }
                    break;

                case GameState.End:
                    if (GamePad.ButtonStartClicked())
                    {
                        mCurrentGameState = GameState.Credits;
                        mBackground.Clear();
                        mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "Credits"));
                    }
                    break;

                case GameState.Credits:
                    if (GamePad.ButtonStartClicked())
                    {
                        Exit();
                    }
                    break;

                case GameState.Level:

                    //This is the update info for frog char
                    if (mHero.Character == Hero.HeroChar.Frog)
                    {
                        // The frog's UpdateHero gets the raw stick X, while the cheetah's gets 1.5
                        // times that value.
                        mHero.UpdateHero(GamePad.ThumbSticks.Left.X);

                        // Music follows the hero's height band in the three-screen-high frog
                        // level: above 112.5 is the top row, below 56.25 the bottom row, and in
                        // between the middle row. A hero exactly on a boundary matches no band, so
                        // the music stays as it was.
                        if ((mHero.CenterY > 112.5f) && (mCurrentMusic != MusicState.bg1))
                        {
                            PlayACue("FrogBackgroundMusic2");
                            mCurrentMusic = MusicState.bg1;
                        }
                        if ((mHero.CenterY < kWorldHeight) && (mCurrentMusic != MusicState.bg2))
                        {
                            PlayACue("34662__ERH__Nine_Lies_the_Heart_ed_4");
                            mCurrentMusic = MusicState.bg2;
                        }
                        if ((mHero.CenterY > kWorldHeight) && (mHero.CenterY < 112.5) && (mCurrentMusic != MusicState.bg3))
                        {
                            PlayACue("33987__ERH__slow_atmosphere_4");
                            mCurrentMusic = MusicState.bg3;
                        }

                        // An enemy in a throwing state spawns one syringe per tick, 2 units beyond
                        // its radius on the throwing side. The start velocity of (±1.25, 0.8) plus
                        // 0.098 per tick of gravity from ApplyGravity gives an arc that peaks
                        // after about 8 ticks.
                        foreach (Enemy enemies in mEnemy)
                        {
                            enemies.UpdateEnemy();
                            if (enemies.CurrentEnemyState == Enemy.EnemyState.ThrowingRight)
                            {
                                mProjectile.Add(new Projectile(new Vector2(enemies.CenterX + enemies.Radius + 2f, enemies.CenterY), 1.5f, "SyringeRight"));
                                mProjectile[mProjectile.Count - 1].Velocity = new Vector2(1.25f, 0.8f);
                            }
                            else if (enemies.CurrentEnemyState == Enemy.EnemyState.ThrowingLeft)
                            {
                                mProjectile.Add(new Projectile(new Vector2(enemies.CenterX - enemies.Radius - 2f, enemies.CenterY), 1.5f, "SyringeLeft"));
                                mProjectile[mProjectile.Count - 1].Velocity = new Vector2(-1.25f, 0.8f);
                            }
                        }

                        // Each enemy turns to face the hero. ChangeEnemyDirection is called only
                        // when the direction actually flips, so the animation does not restart
                        // every tick. An enemy at exactly the hero's X counts as not left of the
                        // hero and faces left.
                        for (int i = 0; i < mEnemy.Count; i++)
                        {

                            if (mEnemy[i].CenterX < mHero.CenterX)
                            {
                                if (mEnemy[i].CurrentEnemyDirection == Enemy.EnemyDirection.Left)
                                {
                                    mEnemy[i].CurrentEnemyDirection = Enemy.EnemyDirection.Right;
                                    ChangeEnemyDirection(mEnemy[i]);
                                }
                            }
                            else if (mEnemy[i].CurrentEnemyDirection == Enemy.EnemyDirection.Right)
                            {
                                mEnemy[i].CurrentEnemyDirection = Enemy.EnemyDirection.Left;
                                ChangeEnemyDirection(mEnemy[i]);
                            }

                            // While mHero.Injured is set, touching an enemy does no harm.
                            // Otherwise HeroInjured(1) costs a full life point and sets the flag.
                            if (!mHero.Injured && mHero.Collided(mEnemy[i]))
                            {
                                HeroInjured(1);
                            }

                        }

                        // After each RemoveAt the index is decremented, so the element that slides
                        // into slot i is checked on the next pass instead of being skipped.
                        for (int i = 0; i < mProjectile.Count; i++)
                        {
                            // Traveling back and forth
                            mProjectile[i].UpdateDart();

                            if (!mProjectile[i].IsInAutoDrawSet())
                            {
                                mProjectile.RemoveAt(i--);
                            }
                            else if (mHero.Collided(mProjectile[i]))
                            {
                                // A syringe hit costs half a life point directly and does not
                                // check the Injured flag that enemies and hazards respect.
                                PlayACue("hurt1");
                                mProjectile[i].RemoveFromAutoDrawSet();
                                mProjectile.RemoveAt(i--);
                                mHeroLife -= 0.5f;
                                UpdateHeroStatus();
                            }

                        }

                        // Values are added with no upper limit, so hearts (0.5) and energy (1.0)
                        // can raise life above its starting 3 * mDifficulty.
                        for (int i = 0; i < mPowerUps.Count; i++)
                        {
                            if (mHero.Collided(mPowerUps[i]))
                            {
                                if (mPowerUps[i].KeyItem)
                                {
                                    // Touching the KeyItem ends the frog level: every background
                                    // tile leaves the draw set, the FrogFinish image is put on top
                                    // and the camera is moved to the first screen. The rest of
                                    // this tick's frog code still runs.
                                    mCurrentGameState = GameState.FrogFinish;

                                    for (int j = 0; j < mBackground.Count; j++)
                                    {
                                        mBackground[j].RemoveFromAutoDrawSet();
                                    }

                                    mBackground.Clear();
                                    mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "FrogFinish"));
                                    mBackground[0].TopOfAutoDrawSet();
                                    mBackground[0].Visible = true;
                                    mCamera.UpdateCamera(new Vector2(50, 28.125f));
                                }

                                mHeroLife += mPowerUps[i].Value;
                                mPowerUps[i].RemoveFromAutoDrawSet();
                                mPowerUps.RemoveAt(i);
                            }
                        }

                        // A syringe resting on a wall's top stops travelling but stays drawn and
                        // in mProjectile, so the hero can still run into it.
                        foreach (Wall wallIns in mStationaryWallSet)
                        {
                            // If Hero is on wall
                            if (mHero.Collided(wallIns))
                            {
                                mHero.CollisionWithWall(wallIns);
                            }
                            for (int i = 0; i < mProjectile.Count; i++)
                            {
                                if ((mProjectile[i].Collided(wallIns)) && (mProjectile[i].Above(wallIns)))
                                {
                                    mProjectile[i].ShouldTravel = false;
                                }
                            }
                        }

                        // Unlike syringes, hazard walls go through HeroInjured, so they respect
                        // the Injured flag.
                        foreach (Wall wallIns in mDamagingWallSet)
                        {

                            if (!mHero.Injured && mHero.Collided(wallIns))
                            {
                                HeroInjured(1);
                            }

                        }

                        // Each moving wall is updated first. A touching hero then copies the
                        // wall's velocity before the collision is resolved, which carries it along
                        // with the platform.
                        foreach (MovingWall wallIns in mMovingWallSet)
                        {
                            wallIns.UpdateWall();

                            if (mHero.Collided(wallIns))
                            {
                                mHero.Velocity = wallIns.Velocity;
                                mHero.CollisionWithWall(wallIns);
                            }
                        }

                        // Used to manually stop the character from moving in his/her direction.
                        if (GamePad.ButtonBClicked())
                        {
                            // B stops the frog by zeroing its velocity while leaving travel on.
                            // Gravity is applied again later in this tick.
                            mHero.Velocity = new Vector2(0, 0);
                            mHero.ShouldTravel = true;
                        }

                        // Stamina equation is calculated here
                        // Where if X is held, the hero builds up jump height
                        // which will consume stamina.
                        if (mHero.mStamina > 0 && GamePad.Buttons.X == ButtonState.Pressed)
                        {
                            // Holding X charges the jump. The +0.2 per tick here against the -0.1
                            // decay below gives a net +0.1 per tick, and stamina drains 0.4
                            // against 0.18 regeneration, a net 0.22 per tick. From 20 stamina the
                            // charge can run about 90 ticks, but the charge is clamped at 8 after
                            // 80 ticks.
                            mHero.mAccumulatedVelocityY += 0.2f;
                            mHero.mStamina -= 0.4f;
                        }

                        // Jump button pressed
                        if (GamePad.ButtonAClicked() && mHero.OnGround)
                        {
                            // Jump speed is 3 plus a quarter of the charge, so it ranges from 3 to
                            // 5; for example, a 40-tick charge of 4.0 jumps at 4.0. The charge is
                            // used up by the jump.
                            PlayACue("Boink");
                            mHero.OnGround = false;
                            mHero.VelocityY = 3 + mHero.mAccumulatedVelocityY * 0.25f;
                            mHero.mAccumulatedVelocityY = 0;
                        }

                        // Renewing stamina if the character stays, jumps, or falls (DEFAULT)
                        if (mHero.mStamina < 20)
                        {
                            // Stamina regenerates 0.18 per tick only while it is below 20, so it
                            // can end slightly above 20, at most about 20.18.
                            mHero.mStamina += 0.18f;
                        }
                        // The charge decays every tick, so it leaks away once X is released.
                        mHero.mAccumulatedVelocityY -= 0.1f;

                        // Decay and regeneration run first. Stamina is then kept at 0 or above,
                        // and the charge is kept between 0 and 8.
                        if (mHero.mStamina < 0)
                        {
                            mHero.mStamina = 0;
                        }
                        if (mHero.mAccumulatedVelocityY < 0)
                        {
                            mHero.mAccumulatedVelocityY = 0;
                        }
                        if (mHero.mAccumulatedVelocityY > 8)
                        {
                            mHero.mAccumulatedVelocityY = 8;
                        }

                        // Switching sprite for the hero
                        // Dpad key pressed for backwards movement
                        if (GamePad.ThumbSticks.Left.X < 0 && mHero.Direction == Hero.Hero_Dir.Right)
                        {
                            // setState(0) is used when the stick turns left while the hero faces
                            // right, and setState(1) for the reverse. Hero and camera are switched
                            // together, and only on a change of direction.
                            mHero.setState(0);
                            mCamera.setState(0);
                        }

                        if (GamePad.ThumbSticks.Left.X > 0 && mHero.Direction == Hero.Hero_Dir.Left)
                        {
                            mHero.setState(1);
                            mCamera.setState(1);
                        }

                        // The bars are updated before gravity so that they show this tick's
                        // stamina, charge and life.
                        UpdateHeroStatus();
                        ApplyGravity();
                        

                        // The continue point follows the hero's area. The middle row between X 100
                        // and 200 gives (180, 101.25), the bottom-left screen gives (20, 11.25),
                        // the bottom row past X 300 gives (350, 45), and the top row past X 300
                        // gives (300, 123.75). Elsewhere the previous point is kept, starting from
                        // (50, 126.5625).
                        if (mHero.CenterX > kWorldWidth && mHero.CenterX < 200f && mHero.CenterY > kWorldHeight && mHero.CenterY < 112.5f)
                        {
                            mContinuePoint = new Vector2(180f, 101.25f);
                        }
                        if (mHero.CenterX < kWorldWidth && mHero.CenterY < kWorldHeight)
                        {
                            mContinuePoint = new Vector2(20f, 11.25f);
                        }

                        if (mHero.CenterX > 300f && mHero.CenterY < kWorldHeight)
                        {
                            mContinuePoint = new Vector2(350f, 45f);
                        }
                        // The top row past X 300 is the boss area. Boss logic and its volley are
                        // run only while the hero is inside it, and the last mEnemy entry is
                        // treated as the boss.
                        if (mHero.CenterX > 300f && mHero.CenterY > 112.5f)
                        {
                            mContinuePoint = new Vector2(300f, 123.75f);
                            
                            FrogBossUpdate(mEnemy[mEnemy.Count - 1]);
                            for (int i = 0; i < mBossProjectile.Count; i++)
                            {
                                // Traveling back and forth
                                mBossProjectile[i].UpdateDart();

                                // Same removal and damage rules as the enemy syringes, applied to
                                // the boss volley.
                                if (!mBossProjectile[i].IsInAutoDrawSet())
                                {
                                    mBossProjectile.RemoveAt(i--);
                                }
                                else if (mHero.Collided(mBossProjectile[i]))
                                {
                                    PlayACue("hurt1");
                                    mBossProjectile[i].RemoveFromAutoDrawSet();
                                    mBossProjectile.RemoveAt(i--);
                                    mHeroLife -= 0.5f;
                                    UpdateHeroStatus();
                                }

                            }
                        }

                        

                    }

                    // This is the update info for eagle char
                    else if (mHero.Character == Hero.HeroChar.Eagle)
                    {
                        /* Stamina Bar Eagle */
                        mEagleStaminaBar.TopOfAutoDrawSet();

                        // Wing-flap animation. Anim counts 0 to 39, and every third value from 0
                        // to 36 picks a frame: Up4 to Up1, then Down1 to Down3, then back through
                        // Down2 and Down1 to Up4. Values in between keep the last texture, and 37
                        // to 39 hold Up4 into the next cycle.
                        if (mHero.Direction == Hero.Hero_Dir.Left)
                        {
                            switch (Anim)
                            {
                                case 0:
                                    mHero.Texture = "L_Up4";
                                    break;
                                case 3:
                                    mHero.Texture = "L_Up3";
                                    break;
                                case 6:
                                    mHero.Texture = "L_Up2";
                                    break;
                                case 9:
                                    mHero.Texture = "L_Up1";
                                    break;
                                case 12:
                                    mHero.Texture = "L_Down1";
                                    break;
                                case 15:
                                    mHero.Texture = "L_Down2";
                                    break;
                                case 18:
                                    mHero.Texture = "L_Down3";
                                    break;
                                case 21:
                                    mHero.Texture = "L_Down2";
                                    break;
                                case 24:
                                    mHero.Texture = "L_Down1";
                                    break;
                                case 27:
                                    mHero.Texture = "L_Up1";
                                    break;
                                case 30:
                                    mHero.Texture = "L_Up2";
                                    break;
                                case 33:
                                    mHero.Texture = "L_Up3";
                                    break;
                                case 36:
                                    mHero.Texture = "L_Up4";
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Same frame sequence with right-facing textures. Only the hero's
                        // Direction chooses which set is used.
                        if (mHero.Direction == Hero.Hero_Dir.Right)
                        {
                            switch (Anim)
                            {
                                case 0:
                                    mHero.Texture = "R_Up4";
                                    break;
                                case 3:
                                    mHero.Texture = "R_Up3";
                                    break;
                                case 6:
                                    mHero.Texture = "R_Up2";
                                    break;
                                case 9:
                                    mHero.Texture = "R_Up1";
                                    break;
                                case 12:
                                    mHero.Texture = "R_Down1";
                                    break;
                                case 15:
                                    mHero.Texture = "R_Down2";
                                    break;
                                case 18:
                                    mHero.Texture = "R_Down3";
                                    break;
                                case 21:
                                    mHero.Texture = "R_Down2";
                                    break;
                                case 24:
                                    mHero.Texture = "R_Down1";
                                    break;
                                case 27:
                                    mHero.Texture = "R_Up1";
                                    break;
                                case 30:
                                    mHero.Texture = "R_Up2";
                                    break;
                                case 33:
                                    mHero.Texture = "R_Up3";
                                    break;
                                case 36:
                                    mHero.Texture = "R_Up4";
                                    break;
                                default:
                                    break;
                            }
                        }

                        Anim += 1;
                        Anim %= 40;

                        

                        /* Hero respawn */
                        if ((Stamina <= 0) && (mLevel == 3))
                        {
                            // The respawn floor is chosen by height. Below 62 (under first_wall)
                            // the hero goes to the start (33, 28), below 125 (under lever_wall) to
                            // (480, 98), and otherwise to (4.5, 222) on the top floor. The view
                            // moves with the hero, stamina refills to 100 and the shield returns
                            // to the middle floor.
                            if (mHero.CenterY < 62)
                            {
                                mHero.Center = new Vector2(10 + 23, 28);
                                World.SetWorldCoordinate(new Vector2(0, 0), kWorldWidth);
                            }
                            else if (mHero.CenterY < 125)
                            {
                                mHero.Center = new Vector2(380 + 100, 98);
                                World.SetWorldCoordinate(new Vector2(380 + 10, 60 + 2.5f), kWorldWidth);
                            }
                            else
                            {
                                mHero.Center = new Vector2(4.5f, 200 + 20 + 2);
                                World.SetWorldCoordinate(new Vector2(0, 190), kWorldWidth);
                            }
                            Stamina = 100;
                            mShield.Center = new Vector2(470, 95);
                        }

                        /* Update + Collisions */
                        if (GamePad.ButtonBackClicked())
                        {
                            // Back exits here during the eagle level, before the shared Back check
                            // after the switch.
                            Exit();
                        }


                        // Wall & Hero & Shield Collisions
                        foreach (Wall wallIns in WallSet)
                        {

                            // CollisionWithWall is called for every static wall, not only those
                            // touched. When the shield touches a wall, RunIntoWall pushes it off,
                            // and the hero is then kept out of the shield as if it were a wall.
                            mHero.CollisionWithWall(wallIns);
                            if (mShield.Collided(wallIns))
                            {
                                mShield.RunIntoWall(wallIns);
                                mHero.CollisionWithWall(mShield);
                            }
                        }

                        foreach (Wall wallIns in mRotatingWalls)
                        {
                            // Rotating walls block the hero and, outside the injury window, cost
                            // one stamina point. injured restarts at 0 to begin the flicker.
                            mHero.CollisionWithWall(wallIns);
                            if (mHero.Collided(wallIns) && !hero_injured)
                            {
                                Stamina -= 1;
                                hero_injured = true;
                                injured = 0;
                                PlayACue("squawk");
                            }
                        }

                        foreach (MovingWall wallIns in mEagleWalls)
                        {
                            // Moving walls update before collision, so the hero is tested against
                            // this tick's positions. Contact costs stamina like a rotating wall.
                            wallIns.UpdateWall();
                            mHero.CollisionWithWall(wallIns);

                            if (mHero.Collided(wallIns) && !hero_injured)
                            {
                                Stamina -= 1;
                                hero_injured = true;
                                injured = 0;
                                PlayACue("squawk_2");
                            }
                        }


                        // Shield updating
                        if (mHero.Collided(mShield))
                        {
                            // While the hero touches the shield, UpdateShield is given the hero's
                            // centre, so the hero moves the shield along.
                            mShield.UpdateShield(mHero.Center);
                        }

                        // Touching first_wall (Y 62.5) snaps the shield up to Y 80, and touching
                        // lever_wall (Y 125) snaps it down to 107.5. This keeps the shield in the
                        // middle band, which is also where the respawn puts it.
                        if (mShield.Collided(first_wall))
                        {
                            mShield.CenterY = 80;
                            mHero.CollisionWithWall(mShield);
                        }
                        if (mShield.Collided(lever_wall))
                        {
                            mShield.CenterY = 125 - 17.5f;
                            mHero.CollisionWithWall(mShield);
                        }


                        // Needle updating
                        for (int i = 0; i < mStraightNeedles.Count; i++)
                        {
                            // A straight needle that hits the shield is turned back: its X
                            // velocity is reversed, it is moved 3 units toward smaller X, and it
                            // is given a downward Y velocity of -1.
                            if (mStraightNeedles[i].Collided(mShield))
                            {
                                mStraightNeedles[i].VelocityX = -(mStraightNeedles[i].VelocityX);
                                mStraightNeedles[i].CenterX -= 3;
                                mStraightNeedles[i].VelocityY = -1;
                            }
                            if (mStraightNeedles[i].Collided(mHero) && !hero_injured)
                            {
                                Stamina -= 1;
                                hero_injured = true;
                                injured = 0;
                                PlayACue("squawk");
                            }

                            // Touching any static wall removes the needle. The break leaves the
                            // wall loop once the needle is gone.
                            foreach (Wall wallIns in WallSet)
                            {
                                if (mStraightNeedles[i].Collided(wallIns))
                                {
                                    mStraightNeedles[i].RemoveFromAutoDrawSet();
                                    mStraightNeedles.Remove(mStraightNeedles[i]);
                                    break;
                                }
                            }
                        }

                        // Gravity needles move themselves, disappear on the first static wall they
                        // touch, and otherwise hurt the hero like straight needles.
                        for (int i = 0; i < mGravityNeedles.Count; i++)
                        {
                            mGravityNeedles[i].UpdateNeedle();

                            foreach (Wall wallIns in WallSet)
                            {
                                if (mGravityNeedles[i].Collided(wallIns))
                                {
                                    mGravityNeedles[i].RemoveFromAutoDrawSet();
                                    mGravityNeedles.Remove(mGravityNeedles[i]);
                                    break;
                                }
                            }

                            // The i < Count check is needed because the wall loop above may have
                            // just removed the needle at i, possibly the last one.
                            if (i < mGravityNeedles.Count && mGravityNeedles[i].Collided(mHero) && !hero_injured)
                            {
                                Stamina -= 1;
                                hero_injured = true;
                                injured = 0;
                                PlayACue("squawk_2");
                            }
                        }
                        

                        /* Moving the character */
                        mHero.Center += GamePad.ThumbSticks.Left;

                        // The eagle has travel off and is moved directly by the stick offset each
                        // tick, at most one unit per axis. The camera is checked for null here
                        // because level 4 runs with no camera.
                        if (GamePad.ThumbSticks.Left.X < 0 && mHero.Direction == Hero.Hero_Dir.Right)
                        {
                            mHero.setState(0);
                            if (mCamera != null)
                                mCamera.setState(0);
                        }

                        if (GamePad.ThumbSticks.Left.X > 0 && mHero.Direction == Hero.Hero_Dir.Left)
                        {
                            mHero.setState(1);
                            if (mCamera != null)
                                mCamera.setState(1);
                        }

                        /* Revolving platforms */

                        rew1.RotateAngle += 0.5f;
                        rew2.RotateAngle += 0.5f;
                        rew3.RotateAngle += 0.5f;
                        rew4.RotateAngle += 0.5f;

                        // The second wheel rolls between X 30 and 140 at 1.25 per tick, turning 3°
                        // per tick against its travel. Starting at 30 it needs 89 steps to pass
                        // 140, reaching 141.25, then rolls back until it is below 30 at 28.75. The
                        // tick that flips the direction does not move it.
                        if (forward)
                        {
                            if (rew5.CenterX > 140)
                            {
                                forward = false;
                            }
                            else
                            {
                                rew5.RotateAngle -= 3;
                                rew6.RotateAngle -= 3;
                                rew7.RotateAngle -= 3;
                                rew8.RotateAngle -= 3;

                                rew5.CenterX += 1.25f;
                                rew6.CenterX += 1.25f;
                                rew7.CenterX += 1.25f;
                                rew8.CenterX += 1.25f;
                            }
                        }
                        else
                        {
                            if (rew5.CenterX < 30)
                            {
                                forward = true;
                            }
                            else
                            {
                                rew5.RotateAngle += 3;
                                rew6.RotateAngle += 3;
                                rew7.RotateAngle += 3;
                                rew8.RotateAngle += 3;

                                rew5.CenterX -= 1.25f;
                                rew6.CenterX -= 1.25f;
                                rew7.CenterX -= 1.25f;
                                rew8.CenterX -= 1.25f;
                            }
                        }

                        // middle_r1 and middle_r2 spin continuously in opposite directions at 2°
                        // per tick.
                        middle_r1.RotateAngle -= 2;
                        middle_r2.RotateAngle += 2;

                        // rotate_3 completes a cycle every 90 ticks. middle_r3 reverses when the
                        // counter is 0, so it swings 360° each way. middle_r4 reverses at 0 and at
                        // 180, so it swings 180° each way at the same 4° per tick. The check comes
                        // before the increment, so both flip on the very first tick.
                        if (rotate_3 == 0)
                        {
                            middle_3 = !middle_3;
                        }
                        if (middle_3)
                        {
                            middle_r3.RotateAngle += 4;
                        }
                        else
                        {
                            middle_r3.RotateAngle -= 4;
                        }

                        if ((rotate_3 % 180) == 0)
                        {
                            middle_4 = !middle_4;
                        }
                        if (middle_4)
                        {
                            middle_r4.RotateAngle += 4;
                        }
                        else
                        {
                            middle_r4.RotateAngle -= 4;
                        }


                        rotate_3 += 4;
                        rotate_3 %= 360;

                        // dartTimer is advanced before the checks, so it reads 1 to 99 and then 0.
                        // In each 100 ticks, enemy3 fires at 0 and 50; enemy4, enemy2, enemy8,
                        // enemy7 and enemy5 fire at 0, 25, 50 and 75; enemy1 fires on every
                        // multiple of 10; and enemy6 fires at 5, 15, ..., 95, between enemy1's
                        // shots.
                        dartTimer++;
                        dartTimer %= 100;

                        if ((dartTimer % 50) == 0)
                        {
                            // Needles start at the shooter's centre. The third argument is true
                            // for every needle put in mStraightNeedles and false for every one put
                            // in mGravityNeedles.
                            mGravityNeedles.Add(new Needle(enemy3.Center, Needle.Direction.Right, false));
                        }

                        if ((dartTimer % 25) == 0)
                        {
                            mGravityNeedles.Add(new Needle(enemy4.Center, Needle.Direction.Left, false));
                            mGravityNeedles.Add(new Needle(enemy2.Center, Needle.Direction.Down, false));
                            mGravityNeedles.Add(new Needle(enemy8.Center, Needle.Direction.Down, false));

                            mStraightNeedles.Add(new Needle(enemy7.Center, Needle.Direction.Left, true));

                            mGravityNeedles.Add(new Needle(enemy5.Center, Needle.Direction.Down, false));
                        }
                        if ((dartTimer % 10) == 0)
                        {
                            mStraightNeedles.Add(new Needle(enemy1.Center, Needle.Direction.Right, true));
                        }
                        // In C# the remainder keeps the sign of the dividend, so for 0, (0 - 5) %
                        // 10 is -5. That means 0 is not one of enemy6's beats.
                        if (((dartTimer - 5) % 10) == 0)
                        {
                            mStraightNeedles.Add(new Needle(enemy6.Center, Needle.Direction.Left, true));
                        }
                        
                        /* Lever collision */

                        if (mHero.Collided(Lever))
                        {
                            // Touching the lever opens the gate. On the first tick of contact it
                            // stops being drawn and moves from X 496.25 to 536.25, past the outer
                            // wall at 490. It stays in WallSet, so it still collides at its new
                            // place.
                            Lever.Texture = "Lever_Left";
                            Gate.RemoveFromAutoDrawSet();
                            Gate.CenterX += 40;
                        }


                        /* Update Stamina Bar */
                        mEagleStaminaBar.CenterX = World.WorldMin.X + 15;
                        // The bar is pinned near the view's top-left corner. 15 * Stamina / 100 is
                        // integer division, so the width moves in whole units: 100 gives 15, 99
                        // gives 14, and 93 gives 13.
                        mEagleStaminaBar.CenterY = World.WorldMax.Y - 7;
                        mEagleStaminaBar.Width = 15 * Stamina / 100;

                        /* Flickering if the hero got injured */
                        if (hero_injured)
                        {
                            // Flicker: the hero is hidden when injured is a multiple of 10 (0 to
                            // 70) and shown at 5, 15, ..., 65. At 70 the flag clears and the hero
                            // is shown again, so the window lasts 71 ticks.
                            if (injured % 10 == 0)
                            {
                                mHero.RemoveFromAutoDrawSet();
                            }
                            if ((injured - 5) % 10 == 0)
                            {
                                mHero.AddToAutoDrawSet();
                            }
                            if (injured >= 70)
                            {
                                hero_injured = false;
                                mHero.AddToAutoDrawSet();
                            }
                            injured += 1;
                        }

                        /* Making sure the hero is within the world */
                        World.ClampAtWorldBound(mHero);

                        /* If the hero has the key */
                        if (mHero.Collided(Key))
                        {
                            // Touching the key only starts the spin; the level change happens
                            // below once the timer runs out.
                            key_rotate = true;
                        }

                        // The key turns 3° per tick. Once key_timer passes 100, which takes 101
                        // ticks, mLevel becomes 4 and the boss arena is loaded into this same
                        // eagle block.
                        if (key_rotate)
                        {
                            Key.RotateAngle -= 3;
                            key_timer += 1;

                            if (key_timer > 100)
                            {
                                key_rotate = false;
                                key_timer = 0;
                                mLevel++;
                                LoadLevels(4);
                            }
                        }

                        /* Final boss level */
                        if (mLevel == 4)
                        {
                            // The chasm posts are not in WallSet, so they are collided with here,
                            // and only in the boss arena.
                            mHero.CollisionWithWall(Left_chasm);
                            mHero.CollisionWithWall(Right_chasm);

                            // Carry the picked up beaker beside the hero
                            if (packing)
                            {
                                // The carried beaker is held 4 below the hero's centre and 2.4 to
                                // the side it faces, and it is repositioned every tick.
                                if (mHero.Direction == Hero.Hero_Dir.Left)
                                {
                                    beakers[package].Center = mHero.Center + new Vector2(-2.4f, -4f);
                                }
                                else
                                {
                                    beakers[package].Center = mHero.Center + new Vector2(2.4f, -4f);
                                }
                            }

                            // Drop the beaker
                            if (packing && GamePad.ButtonBClicked())
                            {
                                // Dropping zeroes the beaker's velocity with travel on. The
                                // falling branch below then adds 0.15 downward speed per tick.
                                packing = false;
                                falling = true;
                                beakers[package].Velocity = new Vector2(0, 0);
                                beakers[package].ShouldTravel = true;
                                beakers_used++;

                                // Refill a shelf spot once all the beakers were used
                                if (beakers_used >= 8)
                                {
                                    // From the eighth drop on, each drop adds one beaker in one of
                                    // the eight starting slots picked by rand.Next(0, 8), which
                                    // returns 0 to 7. Each slot sits 3.45 above its shelf's
                                    // centre: half the 2.5 shelf height plus half the 4.4 beaker
                                    // height.
                                    switch (rand.Next(0, 8))
                                    {
                                        case 0:
                                            beakers.Add(new XNACS1Rectangle(new Vector2(704, 749.45f), 3.5f, 4.4f, "beaker"));
                                            break;
                                        case 1:
                                            beakers.Add(new XNACS1Rectangle(new Vector2(704, 737.45f), 3.5f, 4.4f, "beaker_r"));
                                            break;
                                        case 2:
                                            beakers.Add(new XNACS1Rectangle(new Vector2(704, 725.45f), 3.5f, 4.4f, "beaker_g"));
                                            break;
                                        case 3:
                                            beakers.Add(new XNACS1Rectangle(new Vector2(704, 713.45f), 3.5f, 4.4f, "beaker"));
                                            break;
                                        case 4:
                                            beakers.Add(new XNACS1Rectangle(new Vector2(796, 749.45f), 3.5f, 4.4f, "beaker"));
                                            break;
                                        case 5:
                                            beakers.Add(new XNACS1Rectangle(new Vector2(796, 737.45f), 3.5f, 4.4f, "beaker_r"));
                                            break;
                                        case 6:
                                            beakers.Add(new XNACS1Rectangle(new Vector2(796, 725.45f), 3.5f, 4.4f, "beaker_g"));
                                            break;
                                        case 7:
                                            beakers.Add(new XNACS1Rectangle(new Vector2(796, 713.45f), 3.5f, 4.4f, "beaker"));
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }

                            // Falling beaker breaks the first standing block it hits
                            if (falling)
                            {
                                // Falling ends below Y 680, which is under the level 3 wall at Y
                                // 690 that spans the arena, or on the first standing block
                                // touched. That block gets Survives = false at once, so this
                                // tick's boss checks already see it gone while the acid animation
                                // plays afterwards.
                                beakers[package].VelocityY -= 0.15f;
                                if (beakers[package].CenterY < 680)
                                {
                                    falling = false;
                                }
                                for (int i = 0; i < 12; i++)
                                {
                                    if (blocks[i].Survives && beakers[package].Collided(blocks[i]))
                                    {
                                        falling = false;
                                        block_dying = true;
                                        beakers[package].RemoveFromAutoDrawSet();
                                        blocks[i].Survives = false;
                                        dying_block = i;
                                        PlayACue("glass");
                                        break;
                                    }
                                }
                            }

                            // Pick up a beaker
                            if (!packing && !falling)
                            {
                                // If several beakers touch the hero, the last matching index in
                                // the list is taken.
                                for (int i = 0; i < beakers.Count; i++)
                                {
                                    if (mHero.Collided(beakers[i]))
                                    {
                                        package = i;
                                        packing = true;
                                    }
                                }
                            }

                            // Acid eating the block away
                            if (block_dying)
                            {
                                // Frames acid1 to acid7 appear at ticks 1, 5, 9, 13, 17, 21 and
                                // 23. At tick 27 the block stops drawing and the timer resets for
                                // the next block.
                                acid_timer++;
                                switch (acid_timer)
                                {
                                    case 1:
                                        blocks[dying_block].Texture = "acid1";
                                        break;
                                    case 5:
                                        blocks[dying_block].Texture = "acid2";
                                        break;
                                    case 9:
                                        blocks[dying_block].Texture = "acid3";
                                        break;
                                    case 13:
                                        blocks[dying_block].Texture = "acid4";
                                        break;
                                    case 17:
                                        blocks[dying_block].Texture = "acid5";
                                        break;
                                    case 21:
                                        blocks[dying_block].Texture = "acid6";
                                        break;
                                    case 23:
                                        blocks[dying_block].Texture = "acid7";
                                        break;
                                    case 27:
                                        blocks[dying_block].RemoveFromAutoDrawSet();
                                        acid_timer = 0;
                                        block_dying = false;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Beakers bounce off the boss
                            foreach (XNACS1Rectangle beaker in beakers)
                            {
                                // Every beaker in the list that touches the boss, carried or not,
                                // has its vertical velocity reversed and is pushed right at 0.5
                                // per tick.
                                if (beaker.Collided(fboss))
                                {
                                    beaker.Velocity = new Vector2(0.5f, -1f * beaker.VelocityY);
                                }
                            }

                            // Boss throwing darts
                            boss_darts++;
                            // Multiples of 40 give a needle every 40 ticks, and rand.Next(0, 50) <
                            // 25 picks left or right at even odds. The needles join
                            // mGravityNeedles, so the shared needle loop above moves them and
                            // applies hits.
                            boss_darts %= 200;
                            if ((boss_darts % 40) == 0)
                            {
                                if (rand.Next(0, 50) < 25)
                                {
                                    mGravityNeedles.Add(new Needle(fboss.Center, Needle.Direction.Left, false));
                                }
                                else
                                {
                                    mGravityNeedles.Add(new Needle(fboss.Center, Needle.Direction.Right, false));
                                }
                            }

                            // The boss's return value drives the block logic here: 1 passes the
                            // block array to NextBlock, and 4 lets the boss fall when its block is
                            // gone.
                            boss_state = fboss.UpdateBoss();
                            if (boss_state == 1)
                            {
                                fboss.NextBlock(blocks);
                            }

                            // Boss falls when its block is gone
                            if (boss_state == 4 && !blocks[fboss.current_block].Survives)
                            {
                                // If the block at fboss.current_block no longer survives while the
                                // state is 4, the boss is sent downward at 1.5 per tick and
                                // flagged stranded and airborne.
                                fboss.Velocity = new Vector2(0, -1.5f);
                                fboss.ShouldTravel = true;
                                fboss.stranded = true;
                                fboss.Airborne = true;
                            }

                            // Boss lands on a standing block
                            if (fboss.Airborne && fboss.Collided(blocks[fboss.current_block]) && blocks[fboss.current_block].Survives && fboss.VelocityY < 0)
                            {
                                // The boss lands only on a standing block while moving downward.
                                // It is then snapped to Y 720.5, above the block row at Y 710.
                                fboss.Airborne = false;
                                fboss.VelocityY = 0;
                                fboss.CenterY = 720.5f;
                            }

                            // Boss fell out of the world, the game is won
                            if (fboss.CenterY < 0)
                            {
                                // Falling below Y 0 wins the game. GameWin is centred on the
                                // current view (half of 100 by 56.25 from WorldMin) and drawn on
                                // top, and the next Start press leads to End.
                                GameWin.Center = new Vector2(World.WorldMin.X + 50, World.WorldMin.Y + 28.125f);
                                GameWin.Visible = true;
                                GameWin.TopOfAutoDrawSet();
                                mCurrentGameState = GameState.EagleFinish;
                            }
                        }
                    }
                    else if (mHero.Character == Hero.HeroChar.Cheetah)
                    {
                        
                        // The cheetah gets 1.5 times the stick input and is clamped to the world
                        // bounds before the walls are checked.
                        mHero.UpdateHero(GamePad.ThumbSticks.Left.X * 1.5f);

                        foreach (Enemy enemies in mEnemy)
                        {
                            enemies.UpdateEnemy();
                        }

                        World.ClampAtWorldBound(mHero);

                        foreach (Wall wallIns in mStationaryWallSet)
                        {
                            // If Hero is on wall
                            if (mHero.Collided(wallIns))
                            {
                                // Touching any wall zeroes vertical speed and marks the cheetah
                                // grounded before CollisionWithWall separates them. Each
                                // stationary wall is also updated here, which the frog block does
                                // not do.
                                mHero.VelocityY = 0f;
                                mHero.OnGround = true;
                            }

                            mHero.CollisionWithWall(wallIns);
                            wallIns.UpdateWall();
                        }

                        // Used to manually stop the character from moving in his/her direction.
                        if (GamePad.ButtonBClicked())
                        {
                            mHero.Velocity = new Vector2(0, 0);
                            mHero.ShouldTravel = true;
                        }

                        // Stamina equation is calculated here
                        // Where pushing the stick up builds up jump height
                        // which will consume stamina.
                        if (mHero.mStamina > 0)
                        {
                            // Pushing the stick up charges the jump and drains stamina in
                            // proportion to stick Y, and a downward push gives negative amounts.
                            // The jump itself always uses a fixed speed of 15 and resets the
                            // charge.
                            mHero.mAccumulatedVelocityY += GamePad.ThumbSticks.Left.Y * 0.2f;
                            mHero.mStamina -= GamePad.ThumbSticks.Left.Y * 0.5f;
                        }
                        // Jump button pressed
                        if (GamePad.ButtonAClicked() && mHero.OnGround)
                        {
                            mHero.OnGround = false;
                            mHero.VelocityY = 15f;
                            mHero.mAccumulatedVelocityY = 0;
                        }

                        // Gravity runs after the jump check, so a jump tick ends at 15 - 0.698 =
                        // 14.302.
                        ApplyGravity();

                        // Switching sprite for the hero
                        if (GamePad.ThumbSticks.Left.X < 0)
                        {
                            mHero.Texture = "cheetahLeft";
                            mCamera.setState(0);
                        }
                        if (GamePad.ThumbSticks.Left.X > 0)
                        {
                            mHero.Texture = "cheetahRight";
                            mCamera.setState(1);
                        }

                        // Key!
                        if (mHero.Collided(Key))
                        {
                            // Touching the key ends level 2. The CheetahFinish image is added to
                            // the current background list, and the finish state then resets the
                            // view to the origin.
                            mCurrentGameState = GameState.CheetahFinish;
                            mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "CheetahFinish"));
                        }
                    }

                    /* The Camera Update */
                    if (mCamera != null)
                    {
                        // The camera follows the hero for every character. It is null in level 4,
                        // where the view stays fixed at (700, 700).
                        mCamera.UpdateCamera(mHero.Center);
                    }




                    // Checked after every character's block. HeroDie replaces mHero with a fresh
                    // frog at mContinuePoint and restores life.
                    if (mHeroLife <= 0)
                    {
                        mHero.RemoveFromAutoDrawSet();
                        HeroDie();
                    }
                    break;

                default:
                    break;
            }

            // Back button pressed - Usually for PC
            if (GamePad.ButtonBackClicked())
            {
                Exit();
            }

        }

        /// <summary>
        /// Function to determine if the hero gone into hurt mode.
        /// </summary>
        /// <param name="damageValue">Damage taken by the hero</param>
        private void HeroInjured(float damageValue)
        {
            // The flag is set first, so the callers' !mHero.Injured checks skip further hits. A
            // damageValue of exactly 1 costs a full point, and any other value costs half a point.
            mHero.Injured = true;

            if (damageValue == 1)
            {
                PlayACue("hurt3");
                mHeroLife -= 1;
            }
            else
            {
                PlayACue("hurt1");
                mHeroLife -= 0.5f;
            }

            // The bars are refreshed so the life bar shrinks in the same tick.
            UpdateHeroStatus();
        }

        /// <summary>
        /// Redraws the three frog bars from WorldMin.X + 3 at 2, 4.5 and 7 below the view's top
        /// edge. Stamina is drawn at 0.8 per point (20 gives 16 units) and charge at 1 per point
        /// (up to 8), both measured from the stamina bar's left bound. Life is drawn at 10 / (3 *
        /// mDifficulty) per point, so full life is 10 units on any difficulty; for example,
        /// difficulty 3 gives 9 points at 10/9 each.
        /// </summary>
        void UpdateHeroStatus()
        {
            mStaminaBar.SetEndPoints(new Vector2(World.WorldMin.X + 3, World.WorldMax.Y - 2),
                                     new Vector2(mStaminaBar.MinBound.X + (mHero.mStamina * 0.8f),
                                                 World.WorldMax.Y - 2), 2f);
            mVelocityBar.SetEndPoints(new Vector2(World.WorldMin.X + 3, World.WorldMax.Y - 4.5f),
                                      new Vector2(mStaminaBar.MinBound.X + (mHero.mAccumulatedVelocityY),
                                                  World.WorldMax.Y - 4.5f), 2f);
            mLifeBar.SetEndPoints(new Vector2(World.WorldMin.X + 3, World.WorldMax.Y - 7),
                                      new Vector2(mLifeBar.MinBound.X + (mHeroLife * (10 / (3 * mDifficulty))),
                                                  World.WorldMax.Y - 7), 2f);
        }

        /// <summary>
        /// Function if hero died
        /// </summary>
        void HeroDie()
        {
            // Reinitialize variables to its original state
            mHero = new Hero(mContinuePoint, 2f);
            // The new frog starts with Injured set, so the enemy and hazard checks skip it until
            // the flag is cleared.
            mHero.Injured = true;
            // A new camera is centred on the continue point with the 400 by 169 frog bounds.
            mCamera = new Camera(mContinuePoint, 400, 169);
            mHero.ShouldTravel = true;
            mHero.Velocity = Vector2.Zero;
            // Stamina refills to 20 and life to 3 * mDifficulty. The hero is always rebuilt as a
            // right-facing frog with the 12 by 8 FrogHero sprite sheet, whatever character died.
            mHero.mStamina = 20f;
            mHeroLife = 3 * mDifficulty;
            mHero.Character = Hero.HeroChar.Frog;
            mHero.Direction = Hero.Hero_Dir.Right;
            mHero.SetTextureSpriteSheet("FrogHero", 12, 8, 0);
            mHero.UseSpriteSheet = true;
            mHero.UseSpriteSheetAnimation = true;

            PlayACue("laugh-12");
        }


        /// <summary>
        /// Helper function to keep sprites onto the ground
        /// </summary>
        protected void ApplyGravity()
        {
            // Frog: the hero gains 0.298 downward per tick while VelocityY is above -2, so its
            // fall speed tops out just under 2.3. Syringes and boss projectiles gain 0.098 per
            // tick with no limit. Other characters than frog and cheetah get no gravity from this
            // method.
            if (mHero.Character == Hero.HeroChar.Frog)
            {
                if (mHero.VelocityY > -2)
                {
                    mHero.VelocityY -= 0.298f;
                }
                for (int i = 0; i < mProjectile.Count; i++)
                {
                    mProjectile[i].VelocityY -= 0.098f;
                }
                for (int i = 0; i < mBossProjectile.Count; i++)
                {
                    mBossProjectile[i].VelocityY -= 0.098f;
                }
            }
            else if (mHero.Character == Hero.HeroChar.Cheetah)
            {
                // Cheetah: 0.698 per tick down to the same -2 threshold, so its fall speed tops
                // out near 2.7. The boss volley list is not touched.
                if (mHero.VelocityY > -2)
                {
                    mHero.VelocityY -= 0.698f;
                }
                for (int i = 0; i < mProjectile.Count; i++)
                {
                    mProjectile[i].VelocityY -= 0.098f;
                }
            }

        }

        /// <summary>
        /// Changes the characters from one state to another.
        /// </summary>
        /// <param name="character">Another character</param>
        protected void ChangeCharacter(Hero.HeroChar character)
        {
            // Only Frog is handled. It replaces the stationary walls and enemies with fresh frog
            // sets from the current loaders, and other values leave everything as it is.
            switch (character)
            {
                case Hero.HeroChar.Frog:
                    mStationaryWallSet.Clear();
                    mStationaryWallSet = mWallLoader.LoadFrogStationary();
                    mEnemy.Clear();
                    mEnemy = mEnemyLoader.LoadFrogEnemies();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the world for a level number. For every level the frog and cheetah lists are
        /// emptied and new loaders are made, then one branch sets the view, camera, background,
        /// hero and level objects; eagle lists are not part of this cleanup. At the end the hero is
        /// raised to the top of the draw order, so mHero must exist by then, and level 4 reuses the
        /// hero from level 3.
        /// </summary>
        protected void LoadLevels(int level)
        {

            // Cleaning up the vectors
            mStationaryWallSet.Clear();
            mMovingWallSet.Clear();
            mWallLoader = new WallLoader();

            mEnemy.Clear();
            mEnemyLoader = new EnemyLoader();

            mProjectile.Clear();
            mDamagingWallSet.Clear();

            if (level == 1)
            {
                // The level 1 world is 400 wide from the origin, so the 100-wide view scrolls over
                // four screens. The 400 by 169 camera bounds cover three rows of 56.25.
                mCamera = new Camera(new Vector2(50, 28.125f + 140.625f), 400, 169);
                World.SetWorldCoordinate(Vector2.Zero, 400);
                // Starting continue point, on the top row above Y 112.5.
                mContinuePoint = new Vector2(50f, 126.5625f);

                // Stretched background because lost quality.
                mEnemyMatrix = new List<List<Enemy>>();
                mBackground = new List<XNACS1Rectangle>();
                // Tiles are 100 by 56.25, in four columns centred at X 50 to 350 and three rows
                // centred at Y 140.625, 84.375 and 28.125.
                mBackground.Add(new XNACS1Rectangle(new Vector2(50, 150 - 9.375f), kWorldWidth, kWorldHeight, "FrogBackground1"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(150, 150 - 9.375f), kWorldWidth, kWorldHeight, "FrogBackground1"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(250, 150 - 9.375f), kWorldWidth, kWorldHeight, "FrogBackground1"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(350, 150 - 9.375f), kWorldWidth, kWorldHeight, "FrogBackground1"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(50, 84.375f), kWorldWidth, kWorldHeight, "FrogBackground2"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(150, 84.375f), kWorldWidth, kWorldHeight, "FrogBackground2"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(250, 84.375f), kWorldWidth, kWorldHeight, "FrogBackground2"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(350, 84.375f), kWorldWidth, kWorldHeight, "FrogBackground2"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(50, 28.125f), kWorldWidth, kWorldHeight, "FrogBackground3"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(150, 28.125f), kWorldWidth, kWorldHeight, "FrogBackground3"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(250, 28.125f), kWorldWidth, kWorldHeight, "FrogBackground3"));
                mBackground.Add(new XNACS1Rectangle(new Vector2(350, 28.125f), kWorldWidth, kWorldHeight, "FrogBackground3"));


                // PowerUps sets for level 1
                mPowerUps.Add(new PowerUps(new Vector2(193, 112.5f + 48), 2.0f, "Energy", 1f));
                mPowerUps.Add(new PowerUps(new Vector2(60, 73.3125f), 2.0f, "Energy", 1.0f));
                mPowerUps.Add(new PowerUps(new Vector2(40, 3 + 28.125f), 2.0f, "heart", 0.5f));
                mPowerUps.Add(new PowerUps(new Vector2(55, 3 + 28.125f), 2.0f, "heart", 0.5f));
                mPowerUps.Add(new PowerUps(new Vector2(108, 45.1875f), 2.0f, "Energy", 1.0f));
                mPowerUps.Add(new PowerUps(new Vector2(133, 45.1875f), 2.0f, "heart", 0.5f));
                mPowerUps.Add(new PowerUps(new Vector2(163, 45.1875f), 2.0f, "heart", 0.5f));

                mPowerUps.Add(new PowerUps(new Vector2(220, 149.25f), 2.0f, "heart", 0.5f));

                mPowerUps.Add(new PowerUps(new Vector2(320, 5), 2.0f, "heart", 0.5f));
                mPowerUps.Add(new PowerUps(new Vector2(380, 5), 2.0f, "energy", 1f));
                mPowerUps.Add(new PowerUps(new Vector2(120, 5), 2.0f, "heart", 0.5f));
                mPowerUps.Add(new PowerUps(new Vector2(160, 5), 2.0f, "energy", 1.0f));

                // The vaccine at the top-right corner of the level is the KeyItem; touching it
                // ends level 1.
                mPowerUps.Add(new PowerUps(new Vector2(395, 160.5f), 2.0f, "vaccine", 1.0f));
                mPowerUps[mPowerUps.Count - 1].KeyItem = true;

                // Set all the loaders for each level.
                mStationaryWallSet = mWallLoader.LoadFrogStationary();
                mMovingWallSet = mWallLoader.LoadFrogMoving();
                mEnemy = mEnemyLoader.LoadFrogEnemies();
                mDamagingWallSet = mWallLoader.DamagingWalls();

                // Update the background music to fit that of the level
                mCurrentMusic = MusicState.bg1;

                // Ending on bg9, which no frog height band uses, makes the first Level tick always
                // start the cue for the hero's band.
                mCurrentMusic = MusicState.bg9;

                // Created before any frog tick because ApplyGravity and the boss code read it.
                mBossProjectile = new List<Projectile>();

                mCamera = new Camera(new Vector2(50, 28.125f + 140.625f), 400, 169);


                //Statistic Bars Textures
                mStaminaBar = new XNACS1Rectangle();
                mLifeBar = new XNACS1Rectangle();
                mVelocityBar = new XNACS1Rectangle();
                mStaminaBar.Color = Color.Black;
                mVelocityBar.Color = Color.Black;
                mLifeBar.Color = Color.Black;
                // Order matters here: the continue point and bars come first, then HeroDie builds
                // the hero, camera, stamina and life from them, and only then can UpdateHeroStatus
                // size the bars.
                HeroDie();
                UpdateHeroStatus();

                //END of Frog level


            }
            else if (level == 2) 
            {
                // The camera bounds of 550 by 210 match the castle image centred at (275, 105).
                // The view starts with its lower-left corner at (0, 180), around the hero's start.
                mCamera = new Camera(new Vector2(10, 200), 550, 210);
                World.SetWorldCoordinate(new Vector2(0, 180), kWorldWidth);
                mHero = new Hero(new Vector2(10, 190), 3.0f);

                mHero.Velocity = Vector2.Zero;
                mHero.Texture = "cheetahRight";
                mHero.Character = Hero.HeroChar.Cheetah;
                mHero.ShouldTravel = true;

                mBackground = new List<XNACS1Rectangle>();
                mBackground.Add(new XNACS1Rectangle(new Vector2(275, 105), 550, 210, "castle"));

                mStationaryWallSet = mWallLoader.LoadCheetah();
                mEnemy = mEnemyLoader.LoadCheetahEnemies();
                // The key at (500, 68) is the level 2 goal that the cheetah block checks.
                Key = new XNACS1Rectangle(new Vector2(500, 68), 9, 8, "Key");



            }

            ////////////////////////////////////////////////////////////////////////////////////////
            //                 Eagle !                                                            //
            ////////////////////////////////////////////////////////////////////////////////////////
            else if (level == 3)
            {
                // The hero starts at (33, 28), which is also the bottom-floor respawn point. The
                // camera uses the 500 by 250 eagle level size.
                mHero = new Hero(new Vector2(33, 28), 3.5f);
                Anim = 0;
                mCamera = new Camera(new Vector2(10 + 23, 28), Level_W, Level_H);
                mHero.Character = Hero.HeroChar.Eagle;
                // Added to the background list that the EagleIntro case emptied.
                mBackground.Add(new XNACS1Rectangle(new Vector2(250, 125), 500f, 250f, "Castle"));


                //Stamina Bar
                mEagleStaminaBar = new XNACS1Rectangle(new Vector2(15, 50), 15, 2);
                // Drawn on top now and raised again on every eagle tick, so newer objects do not
                // cover it.
                mEagleStaminaBar.TopOfAutoDrawSet();

                key_rotate = false;
                key_timer = 0;

                // Created hidden now and shown only when the boss falls out of the world.
                GameWin = new XNACS1Rectangle(new Vector2(450, 62.5f), 50, 23.125f, "GameWin");
                GameWin.Visible = false;
                
            mShield = new Shield();
            // Per-run eagle state: stamina 100, timers at 0, both swing flags true and the rolling
            // wheel heading toward larger X.
            Stamina = 100;
            dartTimer = 0;
            injured = 0;
            hero_injured = false;
            middle_3 = true;
            rotate_3 = 0;
            middle_4 = true;
            forward = true;

            mHero.Texture = "Eagle_right";
            // Travel is off, so eagle motion comes only from the stick offset applied in
            // UpdateWorld.
            mHero.ShouldTravel = false;

            WallSet = new List<Wall>();
            mRotatingWalls = new List<Wall>();
            mEagleWalls = new List<MovingWall>();
            mStraightNeedles = new List<Needle>();
            mGravityNeedles = new List<Needle>();

            first_wall = new Wall(new Vector2(0, 62.5f), new Vector2(480, 62.5f), 5, "brick");
            WallSet.Add(first_wall);
            lever_wall = new Wall(new Vector2(7.5f, 125), new Vector2(490, 125), 5, "brick");
            WallSet.Add(lever_wall);

            // Outer walls
            WallSet.Add(new Wall(new Vector2(10, 125), new Vector2(10, 230), 5, "brick"));
            // The right outer wall is in two pieces, from Y 250 to 230 and from 220 to 0, with a
            // break between them.
            WallSet.Add(new Wall(new Vector2(490, 250f), new Vector2(490, 230), 5, "brick"));

            WallSet.Add(new Wall(new Vector2(490, 220), new Vector2(490, 0), 5, "brick"));

            // Box around Final Level
            WallSet.Add(new Wall(new Vector2(285, 137.5f), new Vector2(285, 220), 5, "brick"));
            // Upright walls at X 285 and 315 with short ledges at Y 217.5 box in the top-floor
            // area where the lever and the two scientists sit.
            WallSet.Add(new Wall(new Vector2(315, 137.5f), new Vector2(315, 220), 5, "brick"));
            WallSet.Add(new Wall(new Vector2(287.5f, 217.5f), new Vector2(269.5f, 217.5f), 5, "brick"));
            WallSet.Add(new Wall(new Vector2(312.5f, 217.5f), new Vector2(330.5f, 217.5f), 5, "brick"));
            
            WallSet.Add(new Wall(new Vector2(272, 220), new Vector2(272, 250), 5, "brick"));
            WallSet.Add(new Wall(new Vector2(328, 220), new Vector2(328, 250), 5, "brick"));

            // Two long walls at Y 195 and 180, with offset ends, make a passage on the top floor.
            WallSet.Add(new Wall(new Vector2(12.5f, 195), new Vector2(272.5f, 195), 5, "brick"));
            WallSet.Add(new Wall(new Vector2(22.5f, 180), new Vector2(282.5f, 180), 5, "brick"));


            
            // Box around Final Level
            WallSet.Add(new Wall(new Vector2(600, 690), new Vector2(900, 690), 5));

            // 2nd Level
            mEagleWalls.Add(new MovingWall(new Vector2(50, 15), 5, 12 * 2 - 1, 1, 0, MovingWall.MovingWallState.Up, 3.5f, "stone", 0.25f)); // Level 1
            // These moving walls come in pairs at Y 15 and Y 45 that start in opposite Up and Down
            // states.
            mEagleWalls.Add(new MovingWall(new Vector2(50, 45), 5, 12 * 2 - 1, 1, 0, MovingWall.MovingWallState.Down, 3.5f, "stone", 0.25f)); // Level 2
            mEagleWalls.Add(new MovingWall(new Vector2(65, 15), 5, 12 * 2 - 1, 1, 0, MovingWall.MovingWallState.Up, 3.5f, "stone", 0.5f)); // Level 3
            mEagleWalls.Add(new MovingWall(new Vector2(65, 45), 5, 12 * 2 - 1, 1, 0, MovingWall.MovingWallState.Down, 3.5f, "stone", 0.5f)); // Level 4
            mEagleWalls.Add(new MovingWall(new Vector2(85, 13), 3, 20, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 1.0f));                 // Level 5.5
            mEagleWalls.Add(new MovingWall(new Vector2(85, 47), 3, 20, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 1.0f));  // Level 6
            mEagleWalls.Add(new MovingWall(new Vector2(kWorldWidth, 13), 3, 20, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 1.0f));                 // Level 6.5
            mEagleWalls.Add(new MovingWall(new Vector2(kWorldWidth, 47), 3, 20, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 1.0f));  // Level 7
           

            WallSet.Add(new Wall(new Vector2(150, 5), 3, 10, "stone"));
            WallSet.Add(new Wall(new Vector2(150, 55), 3, 10, "stone"));

            // A moving wall fills the space between the fixed stone stubs at Y 5 and Y 55.
            mEagleWalls.Add(new MovingWall(new Vector2(150, 30), 3, 2 * 10 + 7, 1, 0, MovingWall.MovingWallState.Down, 6.5f, "stone", 1.0f));

            // Rib 
            WallSet.Add(new Wall(new Vector2(200, 9.25f), 3, 18.5f, "stone"));
            WallSet.Add(new Wall(new Vector2(200, 50.75f), 3, 18.5f, "stone"));
            

            // Each rib is a fixed top stub, a fixed bottom stub and a 23-long middle bar at Y 30.
            // The four middle bars are turned by UpdateWorld at different rates.
            middle_r1 = new Wall(new Vector2(200, 30), 3, 23, "stone");
            mRotatingWalls.Add(middle_r1);

            // Rib
            WallSet.Add(new Wall(new Vector2(240, 9.25f), 3, 18.5f, "stone"));
            WallSet.Add(new Wall(new Vector2(240, 50.75f), 3, 18.5f, "stone"));

            middle_r2 = new Wall(new Vector2(240, 30), 3, 23, "stone");
            mRotatingWalls.Add(middle_r2);

            // Rib
            WallSet.Add(new Wall(new Vector2(300, 9.25f), 3, 18.5f, "stone"));
            WallSet.Add(new Wall(new Vector2(300, 50.75f), 3, 18.5f, "stone"));

            middle_r3 = new Wall(new Vector2(300, 30), 3, 23, "stone");
            mRotatingWalls.Add(middle_r3);

            // Rib
            WallSet.Add(new Wall(new Vector2(360, 9.25f), 3, 18.5f, "stone"));
            WallSet.Add(new Wall(new Vector2(360, 50.75f), 3, 18.5f, "stone"));

            middle_r4 = new Wall(new Vector2(360, 30), 3, 23, "stone");
            mRotatingWalls.Add(middle_r4);


            // Level 8 (Index began at 0)
            mEagleWalls.Add(new MovingWall(new Vector2(60, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 1.0f));
            mEagleWalls.Add(new MovingWall(new Vector2(60, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 1.0f));
            mEagleWalls.Add(new MovingWall(new Vector2(73, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 1.0f));
            mEagleWalls.Add(new MovingWall(new Vector2(73, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 1.0f));
            mEagleWalls.Add(new MovingWall(new Vector2(86, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 1.0f));
            mEagleWalls.Add(new MovingWall(new Vector2(86, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 1.0f));
            mEagleWalls.Add(new MovingWall(new Vector2(99, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 1.0f));
            mEagleWalls.Add(new MovingWall(new Vector2(99, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 1.0f));

            // The second group is set 9 units apart from X 140 to 185, and the starting Up and
            // Down states alternate column by column.
            mEagleWalls.Add(new MovingWall(new Vector2(140, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9 + 9, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9 + 9, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9 + 9 + 9, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9 + 9 + 9, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9 + 9 + 9 + 9, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9 + 9 + 9 + 9, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9 + 9 + 9 + 9 + 9, 140), 3, 15, 1, 0, MovingWall.MovingWallState.Down, 7f, "stone", 0.5f));
            mEagleWalls.Add(new MovingWall(new Vector2(140 + 9 + 9 + 9 + 9 + 9, 165), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 7f, "stone", 0.5f));


            // Small 5 by 2 brick ledges staggered between Y 75 and 113 on the middle floor.
            WallSet.Add(new Wall(new Vector2(460, 102.5f), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(420, 102.5f), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(380, 102.5f), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(340, 102.5f), 5, 2, "brick"));

            WallSet.Add(new Wall(new Vector2(440, 95), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(400, 95), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(360, 95), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(320, 95), 5, 2, "brick"));


            WallSet.Add(new Wall(new Vector2(420, 85), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(380, 85), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(340, 85), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(440, 113), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(380, 113), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(320, 113), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(440, 75), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(380, 75), 5, 2, "brick"));
            WallSet.Add(new Wall(new Vector2(320, 75), 5, 2, "brick"));


            // Re-Walls
            rew1 = new Wall(new Vector2(250, 62.5f + 31.25f), 57.5f, 5.0f, "wood");
            // Four 57.5-long planks share one centre at 0°, 45°, 90° and 135°, forming a wheel
            // with eight spokes.
            rew2 = new Wall(new Vector2(250, 62.5f + 31.25f), 57.5f, 5.0f, "wood");
            rew2.RotateAngle = 45f;
            rew3 = new Wall(new Vector2(250, 62.5f + 31.25f), 57.5f, 5.0f, "wood");
            rew3.RotateAngle = 90f;
            rew4 = new Wall(new Vector2(250, 62.5f + 31.25f), 57.5f, 5.0f, "wood");
            rew4.RotateAngle = 135f;

            mRotatingWalls.Add(rew1);
            mRotatingWalls.Add(rew2);
            mRotatingWalls.Add(rew3);
            mRotatingWalls.Add(rew4);

            // The second wheel starts at X 30, the left end of its rolling range.
            rew5 = new Wall(new Vector2(30, 62.5f + 31.25f), 57.5f, 5.0f, "wood");
            rew6 = new Wall(new Vector2(30, 62.5f + 31.25f), 57.5f, 5.0f, "wood");
            rew6.RotateAngle = 45f;
            rew7 = new Wall(new Vector2(30, 62.5f + 31.25f), 57.5f, 5.0f, "wood");
            rew7.RotateAngle = 90f;
            rew8 = new Wall(new Vector2(30, 62.5f + 31.25f), 57.5f, 5.0f, "wood");
            rew8.RotateAngle = 135f;

            mRotatingWalls.Add(rew5);
            mRotatingWalls.Add(rew6);
            mRotatingWalls.Add(rew7);
            mRotatingWalls.Add(rew8);

            // Enemy platforms are kept both in fields, which supply needle spawn points, and in
            // mEagleWalls, so they also move and hurt the hero on contact.
            enemy1 = new MovingWall(new Vector2(300, 62.5f + 31.25f), 10, 10, 1, 1, MovingWall.MovingWallState.Up, 23.25f, "Enemy_Plat_R", 1.0f);    // Level 1
            mEagleWalls.Add(enemy1);

            enemy2 = new MovingWall(new Vector2(65, 240), 10, 10, 1, 1, MovingWall.MovingWallState.Right, 50f, "Enemy_Plat_R", 1.5f);            // Level 2
            mEagleWalls.Add(enemy2);
            enemy8 = new MovingWall(new Vector2(185, 240), 10, 10, 1, 1, MovingWall.MovingWallState.Left, 50f, "Enemy_Plat_L", 1.5f);  // Level 5
            mEagleWalls.Add(enemy8);

            // Lever
            Lever = new XNACS1Rectangle(new Vector2(300, 247), 10, 10, "Lever");
            // The lever is turned 180° until it is touched.
            Lever.RotateAngle += 180;

            // The two scientists are plain rectangles used only as needle origins. No collision
            // code in this class reads them.
            enemy3 = new XNACS1Rectangle(new Vector2(280, 225), 10, 10, "ScientistRight");
            enemy4 = new XNACS1Rectangle(new Vector2(320, 225), 10, 10, "ScientistLeft");

            // Level 4 and 5
            enemy5 = new MovingWall(new Vector2(455, 238), 10, 10, 1, 1, MovingWall.MovingWallState.Right, 25f, "Enemy_Plat_L", 2f);  // Level 4

            mEagleWalls.Add(enemy5);

            enemy6 = new MovingWall(new Vector2(479.5f, 185), 10, 10, 1, 1, MovingWall.MovingWallState.Up, 25f, "Enemy_Plat_L", 2);  // Level 5

            mEagleWalls.Add(enemy6);

            enemy7 = new MovingWall(new Vector2(260, 223.75f), 10, 10, 1, 1, MovingWall.MovingWallState.Up, 13.5f + 7.75f, "Enemy_Plat_L", 2); // Level 3.5

            mEagleWalls.Add(enemy7);

            // The gate sits at X 496.25, beyond the outer wall at 490, above the key at (496.5,
            // 52.5).
            Gate = new Wall(new Vector2(496.25f, 72.5f), 7, 4, "Gate");
            WallSet.Add(Gate);
            Key = new XNACS1Rectangle(new Vector2(496.5f, 52.5f), 9, 8, "Key");




            }

            else if (level == 4)
            {
                // Boss arena setup. It runs inside the eagle block, so mHero is the eagle from
                // level 3 and every eagle list keeps updating.
                PlayBackgroundAudio("FrogBackgroundMusic2", 0.7f);
                packing = false;
                falling = false;
                block_dying = false;
                beakers_used = 0;
                boss_darts = 0;
                acid_timer = 0;
                rand = new Random();
                Stamina = 100;

                mHero.Center = new Vector2(750, 745);
                mCamera = null;
                mBackground.Add(new XNACS1Rectangle(new Vector2(750, 728.125f), kWorldWidth, kWorldHeight, "FrogBackground1"));
                // With no camera the view stays where this puts it: X 700 to 800 and Y 700 to
                // 756.25. The level 3 wall from (600, 690) to (900, 690) runs beneath it.
                World.SetWorldCoordinate(new Vector2(700, 700), kWorldWidth);

                // The black chasm spans X 720 to 780, between the posts at 718 and 782 and the two
                // floor pieces.
                Chasm = new XNACS1Rectangle(new Vector2(750, 705), 60, 10);
                Chasm.Color = Color.Black;

                Left_chasm = new Wall(new Vector2(718, 700), new Vector2(718, 724), 4f, "wood");
                Right_chasm = new Wall(new Vector2(782, 700), new Vector2(782, 724), 4.0f, "wood");

                Left_floor = new Wall(new Vector2(700, 702.5f), new Vector2(716, 702.5f), 5, "wood");
                Right_floor = new Wall(new Vector2(784, 702.5f), new Vector2(800, 702.5f), 5, "wood");

                // Shelves at X 703 and 797, every 12 units from Y 746 down to 710, hold the
                // beakers.
                var front = new XNACS1Rectangle(new Vector2(703, 746), 6, 2.5f, "wood");
                var middle = new XNACS1Rectangle(new Vector2(703, 734), 6, 2.5f, "wood");
                var behind = new XNACS1Rectangle(new Vector2(703, 722), 6, 2.5f, "wood");
                var far = new XNACS1Rectangle(new Vector2(703, 710), 6, 2.5f, "wood");

                var front_1 = new XNACS1Rectangle(new Vector2(797, 746), 6, 2.5f, "wood");
                var middle_1 = new XNACS1Rectangle(new Vector2(797, 734), 6, 2.5f, "wood");
                var behind_1 = new XNACS1Rectangle(new Vector2(797, 722), 6, 2.5f, "wood");
                var far_1 = new XNACS1Rectangle(new Vector2(797, 710), 6, 2.5f, "wood");


                // Twelve 4.8-wide bricks at 5-unit spacing, from X 722.5 to 777.5, bridge the
                // chasm at Y 710. The indices run left to right.
                blocks = new Wall[12];
                blocks[0] = new Wall(new Vector2(722.5f, 710), 4.8f, 3.0f, "brick");
                blocks[1] = new Wall(new Vector2(727.5f, 710), 4.8f, 3.0f, "brick");
                blocks[2] = new Wall(new Vector2(732.5f, 710), 4.8f, 3.0f, "brick");
                blocks[3] = new Wall(new Vector2(737.5f, 710), 4.8f, 3.0f, "brick");
                blocks[4] = new Wall(new Vector2(742.5f, 710), 4.8f, 3.0f, "brick");
                blocks[5] = new Wall(new Vector2(747.5f, 710), 4.8f, 3.0f, "brick");
                blocks[6] = new Wall(new Vector2(752.5f, 710), 4.8f, 3.0f, "brick");
                blocks[7] = new Wall(new Vector2(757.5f, 710), 4.8f, 3.0f, "brick");
                blocks[8] = new Wall(new Vector2(762.5f, 710), 4.8f, 3.0f, "brick");
                blocks[9] = new Wall(new Vector2(767.5f, 710), 4.8f, 3.0f, "brick");
                blocks[10] = new Wall(new Vector2(772.5f, 710), 4.8f, 3.0f, "brick");
                blocks[11] = new Wall(new Vector2(777.5f, 710), 4.8f, 3.0f, "brick");

                beakers = new List<XNACS1Rectangle>();
                beakers.Add(new XNACS1Rectangle(new Vector2(704, 749.45f), 3.5f, 4.4f, "beaker"));
                beakers.Add(new XNACS1Rectangle(new Vector2(704, 737.45f), 3.5f, 4.4f, "beaker_r"));
                beakers.Add(new XNACS1Rectangle(new Vector2(704, 725.45f), 3.5f, 4.4f, "beaker_g"));
                beakers.Add(new XNACS1Rectangle(new Vector2(704, 713.45f), 3.5f, 4.4f, "beaker"));
                beakers.Add(new XNACS1Rectangle(new Vector2(796, 749.45f), 3.5f, 4.4f, "beaker"));
                beakers.Add(new XNACS1Rectangle(new Vector2(796, 737.45f), 3.5f, 4.4f, "beaker_r"));
                beakers.Add(new XNACS1Rectangle(new Vector2(796, 725.45f), 3.5f, 4.4f, "beaker_g"));
                beakers.Add(new XNACS1Rectangle(new Vector2(796, 713.45f), 3.5f, 4.4f, "beaker"));

                fboss = new FinalBoss();
            }

            // Puts the hero above everything created in this call.
            mHero.TopOfAutoDrawSet();
        }

        /// <summary>
        /// Helper function for changing enemy's direction base on its type.
        /// </summary>
        /// <param name="enemy">Enemy being updated</param>
        void ChangeEnemyDirection(Enemy enemy)
        {
            // Swaps the enemy's sprite frame range to match CurrentEnemyDirection. Doctor, Nurse
            // and Staff use 1 for left and 2 for right as the second and fourth arguments, and
            // MadScientist does the same but passes 40 instead of 10. RoamingFish uses 3 for left
            // and 1 for right with 2 as the third argument, FlyingSwimming ignores direction, and
            // other types are left unchanged.
            switch (enemy.CurrentEnemy)
            {
                case Enemy.EnemyType.Doctor:
                    if (enemy.CurrentEnemyDirection == Enemy.EnemyDirection.Left)
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 1, 3, 1, 10, SpriteSheetAnimationMode.AnimateForward);
                    }
                    else
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 2, 3, 2, 10, SpriteSheetAnimationMode.AnimateForward);
                    }
                    break;
                case Enemy.EnemyType.FlyingSwimming:
                    enemy.SetTextureSpriteAnimationFrames(9, 3, 11, 3, 2, SpriteSheetAnimationMode.AnimateSwing);
                    break;
                case Enemy.EnemyType.MadScientist:
                    if (enemy.CurrentEnemyDirection == Enemy.EnemyDirection.Left)
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 1, 3, 1, 40, SpriteSheetAnimationMode.AnimateForward);
                    }
                    else
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 2, 3, 2, 40, SpriteSheetAnimationMode.AnimateForward);
                    }
                    break;
                case Enemy.EnemyType.Nurse:
                    if (enemy.CurrentEnemyDirection == Enemy.EnemyDirection.Left)
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 1, 3, 1, 10, SpriteSheetAnimationMode.AnimateForward);
                    }
                    else
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 2, 3, 2, 10, SpriteSheetAnimationMode.AnimateForward);
                    }
                    break;
                case Enemy.EnemyType.Staff:
                    if (enemy.CurrentEnemyDirection == Enemy.EnemyDirection.Left)
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 1, 3, 1, 10, SpriteSheetAnimationMode.AnimateForward);
                    }
                    else
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 2, 3, 2, 10, SpriteSheetAnimationMode.AnimateForward);
                    }
                    break;
                case Enemy.EnemyType.RoamingFish:
                    if (enemy.CurrentEnemyDirection == Enemy.EnemyDirection.Left)
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 3, 2, 3, 10, SpriteSheetAnimationMode.AnimateForward);
                    }
                    else
                    {
                        enemy.SetTextureSpriteAnimationFrames(0, 1, 2, 1, 10, SpriteSheetAnimationMode.AnimateForward);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Helper function if certain boss logic is changing.
        /// </summary>
        /// <param name="boss">Boss being updated</param>
        void FrogBossUpdate(Enemy boss)
        {

            // The countdown runs only while the hero is in the boss area, because the frog block
            // calls this method only there.
            mDelayTimerBoss -= 1;

            if (mDelayTimerBoss < 1)
            {
                // When the timer runs out, a boss that is not throwing starts throwing toward the
                // hero's side for 50 ticks, and a throwing boss switches to MovingLeft for 100
                // ticks. So after the first 30 to 50 ticks, throwing and moving alternate.
                if (boss.CurrentEnemyState != Enemy.EnemyState.ThrowingLeft && boss.CurrentEnemyState != Enemy.EnemyState.ThrowingRight)
                {
                    if (mHero.CenterX < boss.CenterX)
                    {
                        boss.CurrentEnemyState = Enemy.EnemyState.ThrowingLeft;
                    }
                    else
                    {
                        boss.CurrentEnemyState = Enemy.EnemyState.ThrowingRight;
                    }
                    mBossChangeState = true;
                    mDelayTimerBoss = 50f;
                    
                }
                else
                {
                    boss.CurrentEnemyState = Enemy.EnemyState.MovingLeft;
                    mDelayTimerBoss = 100;
                    mBossChangeState = true;
                }
             }

            // Changing state of the boss 
            if (mBossChangeState)
            {
                // Runs once per switch: each case clears mBossChangeState after setting the sheet
                // for the new state.
                switch (boss.CurrentEnemyState)
                {
                    case Enemy.EnemyState.MovingLeft:
                    case Enemy.EnemyState.MovingRight:
                        mBossChangeState = false;
                        // Update the current sprite.
                        boss.SetTextureSpriteSheet("LordNotFolus1", 4, 8, 0);
                        boss.UseSpriteSheet = true;
                        boss.UseSpriteSheetAnimation = true;
                        // Order of frog
                        boss.CurrentEnemy = Enemy.EnemyType.BossFrog;
                        boss.SetTextureSpriteAnimationFrames(0, 2, 3, 3, 4, SpriteSheetAnimationMode.AnimateForward);
                        break;
                    case Enemy.EnemyState.ThrowingLeft:
                    case Enemy.EnemyState.ThrowingRight:
                        mBossChangeState = false;
                        // Update the current sprite.
                        boss.SetTextureSpriteSheet("LordNotFolus2", 4, 8, 0);
                        boss.UseSpriteSheet = true;
                        boss.UseSpriteSheetAnimation = true;
                        boss.SetTextureSpriteAnimationFrames(0, 0, 3, 5, 1, SpriteSheetAnimationMode.AnimateForward);

                        // Each throw releases 15 projectiles from 2 units past the boss's right
                        // edge, with random X speed from -1 to 1 and upward speed from 0.5 to 2.5,
                        // so the volley sprays both ways. They show frames from the throwing sheet
                        // and fall under the frog gravity in ApplyGravity.
                        for (int i = 0; i < 15; i++ )
                        {
                            mBossProjectile.Add(new Projectile(new Vector2(boss.CenterX + boss.Radius + 2f, boss.CenterY), 1.5f, ""));
                            mBossProjectile[mBossProjectile.Count - 1].Velocity = new Vector2(RandomFloat(-1f, 1f), RandomFloat(0.5f, 2.5f));
                            mBossProjectile[mBossProjectile.Count - 1].SetTextureSpriteSheet("LordNotFolus2", 4, 8, 0);
                            mBossProjectile[mBossProjectile.Count - 1].UseSpriteSheet = true;
                            mBossProjectile[mBossProjectile.Count - 1].UseSpriteSheetAnimation = true;
                            mBossProjectile[mBossProjectile.Count - 1].SetTextureSpriteAnimationFrames(2, 6, 2, 7, 1, SpriteSheetAnimationMode.AnimateForward);
                        }
                        

                        break;
                    default:
                        break;
                }
            }
        }

    }
}
